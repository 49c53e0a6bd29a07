/// <summary>
/// Mutable record of one pagelet with its home container, x, y and scale; UpdateEntry overwrites
/// these fields in place.
/// </summary>
public class PageletRegistryEntry {
	public Pagelet pagelet;
	public FContainer homeContainer;
	public float x;
	public float y;
	public float scale;
	
	public PageletRegistryEntry(Pagelet pagelet, FContainer homeContainer, float x, float y, float scale) {
		this.pagelet = pagelet;
		this.homeContainer = homeContainer;
		this.x = x;
		this.y = y;
		this.scale = scale;
	}
}
