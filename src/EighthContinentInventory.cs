/*
 * Saves and loads the inventory as two PlayerPrefs lists under one key prefix, one of item ids and
 * one of item counts, matched by index. Load rebuilds each slot from its saved id through the
 * factory set in the constructor.
 */
using System.Collections.Generic;

public class EighthContinentInventory : Inventory
{
	public EighthContinentInventory()
	{
		_inventoryItemFactory = new EighthContinentInventoryItemFactory();
	}

	public override void Save(string keyPrefix) 
	{
		List<int> itemCountList = new List<int>();
		for(int i=0; i<_itemIdList.Count; ++i)
		{
			// Count i belongs to slot i, which must be the slot holding _itemIdList[i].
			itemCountList.Add(_slotList[i].itemCount);
		}

		PlayerPrefsSerializationUtils.SaveStringList(keyPrefix, "itemIdList", _itemIdList);
		PlayerPrefsSerializationUtils.SaveIntList(keyPrefix, "itemCountList", itemCountList);
	}
	
	public override void Load(string keyPrefix) 
	{
		_itemIdList.Clear();
		_slotList.Clear();
		List<int> itemCountList = new List<int>();
		PlayerPrefsSerializationUtils.LoadStringList(keyPrefix, "itemIdList", _itemIdList);
		PlayerPrefsSerializationUtils.LoadIntList(keyPrefix, "itemCountList", itemCountList);
		for(int i=0; i<_itemIdList.Count; ++i)
		{
			// An id with no CreateItem_ method in this factory comes back as null here, and that
			// slot then holds a null item.
			InventoryItem inventoryItem = _inventoryItemFactory.Create(_itemIdList[i]);
			InventorySlot inventorySlot = new InventorySlot();
			inventorySlot.item = inventoryItem;
			inventorySlot.itemCount = itemCountList[i];
			_slotList.Add(inventorySlot);
		}
	}
}
