/*
 * Stand-in for Futile's FAtlasManager. The art is missing, so every element name answers a blank
 * placeholder element (the same element for the same name); a null name throws. A placeholder is
 * 256 x 64 points, except for the few elements in SIZES whose proportions the layouts take from the
 * art: these have the size that the code lays them out against, as each line says.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FAtlasManager
{
	private static readonly Dictionary<string, Vector2> SIZES = new Dictionary<string, Vector2>() {
		// Drawn unscaled in 600 x 100 pagelets (ChangeDocumentPagelet, BookmarkInitialsPagelet) and
		// scaled to 320 wide in bookmark slots 320 / 6 high; the shop greys its rows by swapping the two.
		{"option_button", new Vector2(600, 100)},
		{"option_button_disabled", new Vector2(600, 100)},
		// Square, as Pda says of them ("a square 50px x 50px"); a slider fits one in each end.
		{"arrow_left", new Vector2(50, 50)},
		{"arrow_right", new Vector2(50, 50)},
		// The book's page dots are as tall as the indicator area and half of it apart.
		{"page_indicator", new Vector2(32, 64)},
		{"page_indicator_current", new Vector2(32, 64)},
		// The dialogs' page dots, 81 high in the 27 points a 270 wide dialog leaves between its arrows
		// (9 apart for four pages), so each must stay under 18 wide to leave its neighbours' centres.
		{"radio_button", new Vector2(8, 64)},
		{"radio_button_selected", new Vector2(8, 64)},
		// The shop's Buy and Sell halves of its 40 high header, at x -58 and 58.
		{"vendor_header_button", new Vector2(116, 40)},
		// The shop's item note draws it at half size round a 240 x 320 browser and a cross at y 160.
		{"notepaper", new Vector2(480, 720)},
	};

	private Dictionary<string, FAtlasElement> _elements = new Dictionary<string, FAtlasElement>();

	public FAtlasElement GetElementWithName(string elementName)
	{
		if(elementName == null) {
			throw new ArgumentNullException("elementName", "FAtlasManager: an atlas element needs a name");
		}

		FAtlasElement element;
		if(!_elements.TryGetValue(elementName, out element)) {
			Vector2 size;
			element = new FAtlasElement();
			element.name = elementName;
			element.sourceSize = SIZES.TryGetValue(elementName, out size) ? size : new Vector2(256, 64);
			_elements.Add(elementName, element);
		}

		return element;
	}
}
