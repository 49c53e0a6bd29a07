/*
 * The items a reader carries, as two parallel lists: slot i holds the item whose id is
 * _itemIdList[i]. A stackable item already held adds to its slot's count; any other item gets a new
 * slot. Removing takes one away by id and drops the slot when its count reaches 0. A subclass
 * provides the item factory and the saving.
 */
using System.Collections.Generic;

public abstract class Inventory : PlayerPrefsSerializable
{
	protected InventoryItemFactory _inventoryItemFactory;
	protected List<string> _itemIdList = new List<string>();
	protected List<InventorySlot> _slotList = new List<InventorySlot>();

	public bool Contains(string itemId)
	{
		return _itemIdList.Contains(itemId);
	}

	public int GetItemCount(string itemId)
	{
		int count = 0;
		for(int i = 0; i < _itemIdList.Count; i++)
		{
			if(_itemIdList[i] == itemId)
			{
				count += _slotList[i].itemCount;
			}
		}
		return count;
	}

	public void AddItem(InventoryItem item)
	{
		int index = _itemIdList.IndexOf(item.id);
		if(index != -1 && item.isStackable)
		{
			_slotList[index].itemCount++;
		}
		else
		{
			InventorySlot slot = new InventorySlot();
			slot.item = item;
			slot.itemCount = 1;
			_itemIdList.Add(item.id);
			_slotList.Add(slot);
		}
	}

	public void RemoveItem(string itemId)
	{
		int index = _itemIdList.IndexOf(itemId);
		if(index != -1)
		{
			_slotList[index].itemCount--;
			if(_slotList[index].itemCount <= 0)
			{
				_itemIdList.RemoveAt(index);
				_slotList.RemoveAt(index);
			}
		}
	}

	/// <summary>
	/// Matches by id, so a copy of a held item made by the factory removes the held one.
	/// </summary>
	public void RemoveItem(InventoryItem item)
	{
		RemoveItem(item.id);
	}

	public List<InventorySlot> GetSlotList()
	{
		return _slotList;
	}

	public InventoryItemFactory GetInventoryItemFactory()
	{
		return _inventoryItemFactory;
	}

	public abstract void Save(string keyPrefix);

	public abstract void Load(string keyPrefix);
}
