/*
 * Holds what the parser reads from a <pagelet> tag; attributes other than name, classname, width
 * and style go into the two parallel config lists at matching indices.
 */
using System.Collections.Generic;

public class PageletElement : Element {
	public string name;
	public string classname;
	public float width;
	public bool widthPercent;
	public ElementStyle style;
	public List<string> configParameterNames;
	public List<string> configParameterValues;
	
	public PageletElement () {
		configParameterNames = new List<string>();
		configParameterValues = new List<string>();
	}
}
