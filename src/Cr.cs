/// <summary>
/// Marker element with no data; the parser adds one for each &lt;cr&gt; tag.
/// </summary>
public class Cr : Element {
	public Cr() {
	}
}
