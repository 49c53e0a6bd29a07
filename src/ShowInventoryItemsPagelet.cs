/*
 * Draws a horizontal row of inventory item icons, each with an optional caption. The items
 * parameter, parsed in SetConfigParameter, decides both the contents and the width. Start then
 * creates the sprites, so items must be set before Start.
 */
using System;

public class ShowInventoryItemsPagelet : FContainerPagelet
{
	public ShowInventoryItemsPagelet () : base (UIConstants.STYLE)
    {
    }
	
	protected static float INVENTORY_ITEM_WIDTH = 128;

	protected static float INVENTORY_ITEM_HEIGHT = 128;
	
	protected static float MARGIN = 6;
	
	protected float naturalWidth = MARGIN*2;
	
	protected float naturalHeight = INVENTORY_ITEM_HEIGHT + MARGIN*2;
	
	protected static char[] ITEM_SEPARATORS = new Char[]{';'};

	protected static char[] ITEM_LABEL_SEPARATORS = new Char[]{','};
	
	protected string[] itemNames;
	
	protected string[] itemLabels;
	
	public override void SetConfigParameter (string name, string value)
	{
		base.SetConfigParameter (name, value);
		
		if ("items".Equals(name)) {
			// Entries are name,label pairs separated by semicolons: key,2;map gives names key and
			// map, labels 2 and empty, and a width of 12 + 2*128 = 268. Text after a second comma
			// is ignored.
			string[] items = value.Split(ITEM_SEPARATORS);
			
			itemNames = new string[items.Length];
			
			itemLabels = new string[items.Length];
			
			for (int i=0;i<items.Length;i++) {
				string[] nameLabelsTuple = items [i].Split(ITEM_LABEL_SEPARATORS);
				
				itemNames [i] = nameLabelsTuple [0];
				
				if (nameLabelsTuple.Length > 1) {
					itemLabels [i] = nameLabelsTuple [1];
				} else {
					itemLabels [i] = string.Empty;
				}
			
				naturalWidth += INVENTORY_ITEM_WIDTH;
			}
		}
	}
	
	public override float GetWidth ()
	{
		return naturalWidth;
	}
	
	public override float GetHeight ()
	{
		return naturalHeight;
	}
	
	public override void Start ()
	{
		EighthContinentInventoryItemFactory inventoryItemFactory = new EighthContinentInventoryItemFactory();
		
		// The first item's centre sits one margin plus half an item in from the left edge.
		float x = -(naturalWidth*0.5f) + MARGIN + INVENTORY_ITEM_WIDTH*0.5f;
		
		for (int i=0; i<itemNames.Length; i++) {
			InventoryItem item = inventoryItemFactory.Create(itemNames[i]);
			if (item != null) {
				FSprite itemSprite = new FSprite(item.iconReference);
				itemSprite.x = x;
				itemSprite.y = 0;
				
				float wScale = 120f/itemSprite.element.sourceSize.x;
				
				float hScale = 120f/itemSprite.element.sourceSize.y;
				
				// Fits each icon within 120 points while keeping its shape.
				itemSprite.scale = UnityEngine.Mathf.Min (wScale, hScale);
				
				this.AddChild (itemSprite);
				
				if (itemLabels [i].Length > 0) {
					FLabel itemLabel = new FLabel (UIConstants.OUTLINE_FONT_NAME, itemLabels [i].ToString ());
					itemLabel.x = x + 40;
					itemLabel.y = -40;
					itemLabel.scale = 0.8f;
					
					this.AddChild (itemLabel);
				}
				
				// x advances only for items the factory creates, so unknown names leave no gap,
				// although their width was already counted.
				x += INVENTORY_ITEM_WIDTH;
			}
		}
	}
	
	public override void Stop ()
	{
	}
	
}
