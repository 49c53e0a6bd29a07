/*
 * Stand-in for Futile's FSprite: a node that draws one atlas element around its anchor (0.5, 0.5 by
 * default). textureRect is the local, unscaled rectangle the element covers; width and height are the
 * element's size times the node's scale.
 */
using UnityEngine;

public class FSprite : FNode
{
	private FAtlasElement _element;
	private Color _color = Color.white;
	private FShader _shader = FShader.defaultShader;
	private float _anchorX = 0.5f;
	private float _anchorY = 0.5f;

	public FSprite(string elementName) : this(Futile.atlasManager.GetElementWithName(elementName))
	{
	}

	public FSprite(FAtlasElement element)
	{
		_element = element;
	}

	public FAtlasElement element
	{
		get { return _element; }
		set { _element = value; }
	}

	public void SetElementByName(string elementName)
	{
		element = Futile.atlasManager.GetElementWithName(elementName);
	}

	public Color color
	{
		get { return _color; }
		set { _color = value; }
	}

	public FShader shader
	{
		get { return _shader; }
		set { _shader = value; }
	}

	public float width
	{
		get { return scaleX * _element.sourceSize.x; }
		set { scaleX = value / _element.sourceSize.x; }
	}

	public float height
	{
		get { return scaleY * _element.sourceSize.y; }
		set { scaleY = value / _element.sourceSize.y; }
	}

	public float anchorX
	{
		get { return _anchorX; }
		set { _anchorX = value; }
	}

	public float anchorY
	{
		get { return _anchorY; }
		set { _anchorY = value; }
	}

	public Rect textureRect
	{
		get {
			float elementWidth = _element.sourceSize.x;
			float elementHeight = _element.sourceSize.y;
			return new Rect(-_anchorX * elementWidth, -_anchorY * elementHeight, elementWidth, elementHeight);
		}
	}
}
