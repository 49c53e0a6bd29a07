/// <summary>
/// Pairs a font name with a style; each Word creates and updates one.
/// </summary>
public class BrowserFont {
	public string name;
	public BrowserFontStyle style;
	
	public BrowserFont() {
	}
	
	public BrowserFont(string name, BrowserFontStyle style) {
		this.name = name;
		this.style = style;
	}
}
