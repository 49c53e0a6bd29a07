/// <summary>
/// Marker element with no data; the parser adds one for each &lt;pbr&gt; tag.
/// </summary>
public class Pbr : Element {
	public Pbr() {
	}
}
