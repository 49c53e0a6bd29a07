/*
 * Stand-in only (not Futile API): one sprite or label as FStage.GetDrawnItems reports it. kind is
 * "sprite" or "label"; text is the label's text or the sprite's element name; position is the global
 * centre.
 */
using UnityEngine;

public class FDrawnItem
{
	public string kind;
	public string text;
	public Vector2 position;
}
