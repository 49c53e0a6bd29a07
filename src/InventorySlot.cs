/*
 * One place in an inventory: the item it holds and how many of it.
 */
public class InventorySlot
{
	public InventoryItem item;
	public int itemCount;
}
