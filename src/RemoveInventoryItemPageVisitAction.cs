/*
 * Page visit action that takes a number of items (one by default) out of the bookmark's inventory;
 * it takes only what is there.
 */
public class RemoveInventoryItemPageVisitAction : PageVisitAction
{
	protected string _itemId;
	protected int _count;

	public RemoveInventoryItemPageVisitAction(string itemId) : this(itemId, 1)
	{
	}

	public RemoveInventoryItemPageVisitAction(string itemId, int count)
	{
		_itemId = itemId;
		_count = count;
	}

	public void Apply(EighthContinentBookmark bookmark)
	{
		for(int i = 0; i < _count; i++)
		{
			bookmark.GetInventory().RemoveItem(_itemId);
		}
	}
}
