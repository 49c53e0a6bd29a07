/*
 * Makes a fresh inventory item from its id, or null for an id it does not know.
 */
public interface InventoryItemFactory
{
	InventoryItem Create(string itemId);
}
