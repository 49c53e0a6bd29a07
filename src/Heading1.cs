/// <summary>
/// Paragraph subtype; the parser fills it from &lt;h1&gt; with bold words scaled 1.3.
/// </summary>
public class Heading1 : Paragraph {
	public Heading1() {
	}
}
