/// <summary>
/// Marker element with no data; the parser adds one for each &lt;br&gt; tag.
/// </summary>
public class Br : Element {
	public Br() {
	}
}
