/*
 * The description of one kind of inventory item: what is shown for it, whether several share one
 * slot, and whether using it is consumed and changes body or mind points.
 */
public class InventoryItem
{
	public string id;
	public string name;
	public string description;
	public string iconReference;
	public string infoContentReference;
	public bool isStackable;
	public bool isConsumable;
	public int bodyPointEffect;
	public int mindPointEffect;
}
