/*
 * Option condition that is met only while the bookmark's inventory does not contain the stored
 * item id, the exact negation of the present-item check.
 */
using System;

public class InventoryItemMissingOptionCondition_PlainOptionButton : OptionCondition{
	protected string _inventoryItemId;

	public InventoryItemMissingOptionCondition_PlainOptionButton(string inventoryItemId)
	{
		_inventoryItemId = inventoryItemId;
	}

	public string inventoryItemId
	{
		get{return _inventoryItemId;}
		set{_inventoryItemId = value;}
	}

	public bool IsMet(Bookmark bookmark)
	{
		return ! bookmark.GetInventory().Contains(_inventoryItemId);
	}
}
