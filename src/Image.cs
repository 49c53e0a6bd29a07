/// <summary>
/// Holds an &lt;img&gt; tag's src, width and alignment; widthPercent says whether width is a
/// percentage.
/// </summary>
public class Image : Element {
	public string src;
	public float width;
	public bool widthPercent;
	public ElementStyle style;
	
	public Image() {
	}
}
