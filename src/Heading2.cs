/// <summary>
/// Paragraph subtype; the parser fills it from &lt;h2&gt; with bold words scaled 1.2.
/// </summary>
public class Heading2 : Paragraph {
	public Heading2() {
	}
}
