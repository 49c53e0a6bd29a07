/*
 * Stand-in for Futile's FAtlasManager. The art is missing, so every element name answers a blank
 * placeholder element of 256 x 64 points (the same element for the same name); a null name throws.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FAtlasManager
{
	private Dictionary<string, FAtlasElement> _elements = new Dictionary<string, FAtlasElement>();

	public FAtlasElement GetElementWithName(string elementName)
	{
		if(elementName == null) {
			throw new ArgumentNullException("elementName", "FAtlasManager: an atlas element needs a name");
		}

		FAtlasElement element;
		if(!_elements.TryGetValue(elementName, out element)) {
			element = new FAtlasElement();
			element.name = elementName;
			element.sourceSize = new Vector2(256, 64);
			_elements.Add(elementName, element);
		}

		return element;
	}
}
