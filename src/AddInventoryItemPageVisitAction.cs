/*
 * Page visit action that adds a number of items (one by default) to the bookmark's inventory, each
 * a fresh item from the inventory's own factory.
 */
public class AddInventoryItemPageVisitAction : PageVisitAction
{
	protected string _itemId;
	protected int _count;

	public AddInventoryItemPageVisitAction(string itemId) : this(itemId, 1)
	{
	}

	public AddInventoryItemPageVisitAction(string itemId, int count)
	{
		_itemId = itemId;
		_count = count;
	}

	public void Apply(EighthContinentBookmark bookmark)
	{
		Inventory inventory = bookmark.GetInventory();
		for(int i = 0; i < _count; i++)
		{
			inventory.AddItem(inventory.GetInventoryItemFactory().Create(_itemId));
		}
	}
}
