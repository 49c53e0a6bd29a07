/*
 * Option condition met while the bookmark's inventory holds the stored item id.
 * OptionButton draws the item's icon for it; InventoryItemPresentOptionCondition_PlainOptionButton
 * is the same test without the icon.
 */
public class InventoryItemPresentOptionCondition : OptionCondition
{
	protected string _inventoryItemId;

	public InventoryItemPresentOptionCondition(string inventoryItemId)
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
