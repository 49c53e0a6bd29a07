/*
 * Stand-in for Futile's FLabel: a node that draws a text around its anchor (0.5, 0.5 by default). Fonts
 * need no files: every font has a line height of 50 points and a character advance of 20 points at
 * scale 1 (so that a bookmark slot's name and date, 33 points apart at scales 0.4 and 0.25, don't
 * overlap, and the longest settings checkbox label fits the 500 points its layout leaves it), and the
 * text may hold several lines separated by '\n'.
 */
using System;
using UnityEngine;

public class FLabel : FNode
{
	private const float CHARACTER_ADVANCE = 20;
	private const float LINE_HEIGHT = 50;

	private string _text;
	private Color _color = Color.white;
	private float _anchorX = 0.5f;
	private float _anchorY = 0.5f;

	public FLabel(string fontName, string text)
	{
		_text = text;
	}

	public string text
	{
		get { return _text; }
		set { UpdateText(value); }
	}

	public void UpdateText(string text)
	{
		_text = text;
	}

	public Color color
	{
		get { return _color; }
		set { _color = value; }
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

	// The width of the longest line times the label's own scale.
	public float GetPointWidth()
	{
		return textWidth * Math.Abs(scaleX);
	}

	// The height of all lines times the label's own scale.
	public float GetPointHeight()
	{
		return textHeight * Math.Abs(scaleY);
	}

	// The unscaled width of the text box.
	internal float textWidth
	{
		get {
			int longestLine = 0;
			foreach(string line in _text.Split('\n')) {
				longestLine = Math.Max(longestLine, line.Length);
			}
			return CHARACTER_ADVANCE * longestLine;
		}
	}

	// The unscaled height of the text box.
	internal float textHeight
	{
		get { return LINE_HEIGHT * _text.Split('\n').Length; }
	}
}
