// Anything whose colours, fonts and element names come from a Style.
public interface Stylable {
	void SetStyle(Style style);
}
