/*
 * Plays the item-added effect on one shared Futile container. The item's icon hops from a given
 * point to a fixed endpoint and ends at a set size, while a translucent backpack sprite grows at
 * that endpoint and shrinks back. Each sprite is stored under a tween id that is also set on its
 * last tween, whose completion removes the sprite again.
 */
using System.Collections.Generic;

public class InventoryItemAddedAnimationEffectManager : FContainer
{
	protected Dictionary<int, FSprite> spriteDictionary;
	
	/// <summary>
	/// Starts at 1000 and rises by two per effect, once for the icon and once for the backpack. The
	/// first effect therefore uses 1001 and 1002, and no two live sprites share a key.
	/// </summary>
	protected int tweenId = 1000;

	protected InventoryItemAddedAnimationEffectManager()
	{
		spriteDictionary = new Dictionary<int, FSprite>();
	}

	public static InventoryItemAddedAnimationEffectManager INSTANCE = new InventoryItemAddedAnimationEffectManager();

	public void AddInventoryItemEffect(InventoryItem inventoryItem, float initialX, float initialY, float initialScale)
	{
		tweenId++;

		FSprite fSprite = new FSprite(inventoryItem.iconReference);
		// The icon's end scale divides the end size by a fixed 256, whereas the backpack below
		// uses its own source height.
		float targetScale = UIConstants.ADD_INVENTORY_ITEM_EFFECT_END_SIZE / 256.0f;
		float initialItemScale = initialScale;
		// The icon first swells to 1.5 times its starting scale before settling at targetScale.
		float finalItemScale = initialItemScale * 1.5f;
		fSprite.x = initialX;
		fSprite.y = initialY;
        fSprite.scale = initialItemScale;
        AddChild(fSprite);
		spriteDictionary.Add(tweenId, fSprite);

		float moveInX = UIConstants.ADD_INVENTORY_ITEM_EFFECT_ENDPOINT.x - initialX;
		float moveInY = UIConstants.ADD_INVENTORY_ITEM_EFFECT_ENDPOINT.y - initialY;
		// Stage 1 lies a third of the way along x but a sixth of the way in the opposite direction
		// on y, which makes a hop. Going from (0, 0) to an endpoint of (300, -120), the icon first
		// moves to (100, 20).
		float stage1ItemX = initialX + (moveInX) / 3;
		float stage1ItemY = initialY - (moveInY) / 6;

		GoTweenConfig config1 = new GoTweenConfig();
		config1.floatProp("x", stage1ItemX);
		config1.setEaseType(GoEaseType.Linear);
		GoTween tween1 = new GoTween(fSprite, 0.25f, config1);

		GoTweenConfig config2 = new GoTweenConfig();
		config2.floatProp("x", UIConstants.ADD_INVENTORY_ITEM_EFFECT_ENDPOINT.x);
		config2.setEaseType(GoEaseType.Linear);
		GoTween tween2 = new GoTween(fSprite, 0.5f, config2);

		// x runs on one chain, and y with scale on another, with equal timing (0.25 s then 0.5 s);
		// the linear x against the eased y bends the path.
		GoTweenChain chain = new GoTweenChain();
		chain.append(tween1);
		chain.append(tween2);
		chain.autoRemoveOnComplete = true;
		chain.play();

		GoTweenConfig config3 = new GoTweenConfig();
		config3.floatProp("y", stage1ItemY);
		config3.floatProp("scale", finalItemScale);
		config3.setEaseType(GoEaseType.QuadOut);
		GoTween tween3 = new GoTween(fSprite, 0.25f, config3);
		
		GoTweenConfig config4 = new GoTweenConfig();
		config4.floatProp("y", UIConstants.ADD_INVENTORY_ITEM_EFFECT_ENDPOINT.y);
		config4.floatProp("scale", targetScale);
		config4.setEaseType(GoEaseType.QuadIn);
		config4.onComplete(AnimationEffectFinished);
		GoTween tween4 = new GoTween(fSprite, 0.5f, config4);
		// Only tween4 carries the id and the callback, so the icon is removed when its y and scale
		// chain ends, at the same moment the x chain does.
		tween4.id = tweenId;

		GoTweenChain chain2 = new GoTweenChain();
		chain2.append(tween3);
		chain2.append(tween4);
		chain2.autoRemoveOnComplete = true;
		chain2.play();
		
		tweenId ++;
		FSprite backpack = new FSprite("backpack");
		float targetBackpackScale = UIConstants.ADD_INVENTORY_ITEM_EFFECT_END_SIZE / backpack.element.sourceSize.y;
		float initialBackpackScale = targetBackpackScale / 5;
		backpack.x = UIConstants.ADD_INVENTORY_ITEM_EFFECT_BACKPACK_STARTPOINT.x;
		backpack.y = UIConstants.ADD_INVENTORY_ITEM_EFFECT_BACKPACK_STARTPOINT.y;
		backpack.alpha = 0.5f;
		backpack.scale = initialBackpackScale;
		AddChild(backpack);
		spriteDictionary.Add(tweenId, backpack);
		GoTweenConfig config5 = new GoTweenConfig();
		config5.floatProp("x", UIConstants.ADD_INVENTORY_ITEM_EFFECT_ENDPOINT.x);
		config5.floatProp("y", UIConstants.ADD_INVENTORY_ITEM_EFFECT_ENDPOINT.y);
		config5.floatProp("alpha", 1.0f);
		config5.floatProp("scale", targetBackpackScale);
		config5.setEaseType(GoEaseType.Linear);
		GoTween tween5 = new GoTween(backpack, 0.5f, config5);
		
		GoTweenConfig config6 = new GoTweenConfig();
		config6.floatProp("x", UIConstants.ADD_INVENTORY_ITEM_EFFECT_BACKPACK_STARTPOINT.x);
		config6.floatProp("y", UIConstants.ADD_INVENTORY_ITEM_EFFECT_BACKPACK_STARTPOINT.y);
		config6.floatProp("alpha", 0.5f);
		config6.floatProp("scale", initialBackpackScale);
		config6.setEaseType(GoEaseType.Linear);
		config6.onComplete(AnimationEffectFinished);
		GoTween tween6 = new GoTween(backpack, 0.5f, config6);
		tween6.id = tweenId;
		
		GoTweenChain chain3 = new GoTweenChain();
		chain3.append(tween5);
		// The backpack grows for 0.5 s, holds for 0.25 s, then shrinks back, 1.25 s in all; tween6
		// carries its id for removal.
		chain3.appendDelay(0.25f);
		chain3.append(tween6);
		chain3.autoRemoveOnComplete = true;
		chain3.play();
	}
	
	protected void AnimationEffectFinished(AbstractGoTween tween)
	{
		FSprite targetFSpriteSprite = null;
		
		// An id that is not in the dictionary leaves the sprite null, so a repeated or unknown
		// completion does nothing.
		spriteDictionary.TryGetValue(tween.id, out targetFSpriteSprite);
		
		if(targetFSpriteSprite != null)
		{
			targetFSpriteSprite.RemoveFromContainer();
			spriteDictionary.Remove(tween.id);
		}
	}
}
