/*
 * Option condition met while the bookmark's inventory does not hold the stored item id.
 * OptionButton draws the item's icon for it; InventoryItemMissingOptionCondition_PlainOptionButton
 * is the same test without the icon.
 */
public class InventoryItemMissingOptionCondition : OptionCondition
{
	protected string _inventoryItemId;

	public InventoryItemMissingOptionCondition(string inventoryItemId)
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
