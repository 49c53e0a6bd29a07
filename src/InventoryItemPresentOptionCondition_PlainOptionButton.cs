/*
 * Option condition that is met only while the bookmark's inventory contains the stored item id;
 * that id is set at construction and can be replaced through the property.
 */
using System;

public class InventoryItemPresentOptionCondition_PlainOptionButton : OptionCondition
{
	protected string _inventoryItemId;

	public InventoryItemPresentOptionCondition_PlainOptionButton(string inventoryItemId)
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
		return bookmark.GetInventory().Contains(_inventoryItemId);
	}
}
