/// <summary>
/// Paragraph subtype; the parser fills it from &lt;h3&gt; with bold words scaled 1.1.
/// </summary>
public class Heading3 : Paragraph {
	public Heading3() {
	}
}
