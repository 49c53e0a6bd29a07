/*
 * Stand-in for Futile's FStage: the root container, always on stage. GetDrawnItems (stand-in only)
 * lists what would be drawn, in draw order, as the host's and the tests' view of the screen.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FStage : FContainer
{
	public FStage()
	{
		_stage = this;
	}

	// Stand-in only: the visible sprites and labels whose centre is on the screen, in draw order.
	public List<FDrawnItem> GetDrawnItems()
	{
		List<FDrawnItem> items = new List<FDrawnItem>();

		AddDrawnItems(this, 1, items);

		return items;
	}

	// Stand-in only: the draw index of every node on stage (a container comes before its children).
	internal Dictionary<FNode, int> GetDrawOrder()
	{
		Dictionary<FNode, int> drawOrder = new Dictionary<FNode, int>();

		AddDrawOrder(this, drawOrder);

		return drawOrder;
	}

	private void AddDrawOrder(FNode node, Dictionary<FNode, int> drawOrder)
	{
		drawOrder[node] = drawOrder.Count;

		FContainer container = node as FContainer;
		if(container != null) {
			foreach(FNode child in container.childNodes) {
				AddDrawOrder(child, drawOrder);
			}
		}
	}

	private void AddDrawnItems(FNode node, float parentAlpha, List<FDrawnItem> items)
	{
		if(!node.isVisible) {
			return;
		}

		float alpha = parentAlpha * node.alpha;

		FContainer container = node as FContainer;
		if(container != null) {
			foreach(FNode child in container.childNodes) {
				AddDrawnItems(child, alpha, items);
			}
			return;
		}

		string kind;
		string text;
		float width;
		float height;
		float anchorX;
		float anchorY;

		FSprite sprite = node as FSprite;
		FLabel label = node as FLabel;
		if(sprite != null) {
			kind = "sprite";
			text = sprite.element.name;
			width = sprite.element.sourceSize.x;
			height = sprite.element.sourceSize.y;
			anchorX = sprite.anchorX;
			anchorY = sprite.anchorY;
		} else if(label != null) {
			kind = "label";
			text = label.text;
			width = label.textWidth;
			height = label.textHeight;
			anchorX = label.anchorX;
			anchorY = label.anchorY;
		} else {
			return;
		}

		Vector2 globalScale = node.GetGlobalScale();
		if(alpha <= 0.01f || globalScale.x == 0 || globalScale.y == 0) {
			return;
		}

		Vector2 position = node.LocalToGlobal(new Vector2((0.5f - anchorX) * width, (0.5f - anchorY) * height));
		float halfScreenWidth = Futile.screen.width / 2;
		float halfScreenHeight = Futile.screen.height / 2;
		if(!(Math.Abs(position.x) <= halfScreenWidth && Math.Abs(position.y) <= halfScreenHeight)) {
			return;
		}

		FDrawnItem item = new FDrawnItem();
		item.kind = kind;
		item.text = text;
		item.position = position;
		items.Add(item);
	}
}
