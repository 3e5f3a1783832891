/*
 * Lazily reads an ID and an int list from one Lua config row, caching each one after its first
 * read or assignment under a bit of _mask0.
 */
using System.Collections.Generic;
/**
* Auto Generation, Please don't modify it!
*/
public class ConfigMountequipinlay: ConfigBase
{
	/// <summary>
	/// Value 1 marks ID and value 2 marks ItemList. At 3, neither getter touches _lt again.
	/// </summary>
	int _mask0; 
	List<int> _ItemList;
	public override int ID
	{
		get
		{
			if ((_mask0 & 1) == 0)
			{
				_mask0++;
				_ID = base.GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		set
		{
			if ((_mask0 & 1) == 0)
			{
				_mask0++;
			}
			_ID = value;
		}
	}
	public List<int> ItemList
	{
		get
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
				_ItemList = base.GetLuaTable1DListTemplete<int>(_lt, "ItemList");
			}
			return _ItemList;
		}
		set
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
			}
			_ItemList = value;
		}
	}
}
