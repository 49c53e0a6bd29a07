/*
 * Holds the parsed result: optional left and right background values and the ordered elements.
 */
using System.Collections.Generic;

public class BrowserDocument {
	public string leftBackground;
	public string rightBackground;
	public List<Element> elementList;
	
	public BrowserDocument() {
		elementList = new List<Element>();
	}
}
