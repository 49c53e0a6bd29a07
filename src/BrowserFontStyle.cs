// Face of a word in a browser document; NORMAL is the default value.
public enum BrowserFontStyle {
	NORMAL,
	BOLD,
	ITALIC,
	BOLDITALIC
}
