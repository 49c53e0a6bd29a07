/*
 * Holds one parsed word's text, font, scale and colour; SetFont sets the font name and maps the
 * bold and italic pair to one of four BrowserFontStyle values.
 */
using UnityEngine;

public class Word {
	/// <summary>
	/// Opaque black is the colour every new word starts with.
	/// </summary>
	static public readonly Color NO_COLOR_SPECIFIED = new Color(0f, 0f, 0f, 1f);
	
	public string text;
	public BrowserFont font;
	public float scalingFactor;
	public Color color;
	
	public Word() {
		font = new BrowserFont();
		scalingFactor = 1;
		color = NO_COLOR_SPECIFIED;
	}
	
	public void SetFont(string name, bool bold, bool italic) {
		font.name = name;
		SetFontStyle(bold, italic);
	}
	
	/// <summary>
	/// Example: bold true with italic false gives BOLD, both true give BOLDITALIC, and both false
	/// give NORMAL.
	/// </summary>
	public void SetFontStyle(bool bold, bool italic) {
		if (font != null) {
			if (bold && italic) {
				font.style = BrowserFontStyle.BOLDITALIC;
			} else if (bold && !italic) {
				font.style = BrowserFontStyle.BOLD;
			} else if (!bold && italic) {
				font.style = BrowserFontStyle.ITALIC;
			} else {
				font.style = BrowserFontStyle.NORMAL;
			}
		} 
	}
}
