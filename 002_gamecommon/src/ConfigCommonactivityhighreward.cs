/*
 * Exposes one row of a Lua-backed config table through the columns ID, ActivityID, lvstart, lvend,
 * Price, ItemList and Desc. Each getter fetches its column from the inherited table reference _lt
 * only on first access, then returns the stored field. Each setter replaces the stored field. The
 * shared _mask0 records, one bit per property, which columns have been loaded or assigned, so the
 * Lua table is read at most once per column unless a setter got there first.
 */
using UnityEngine;

public class ConfigCommonactivityhighreward : ConfigBase 
{
	/// <summary>
	/// Flag bits are powers of two, from 1 for ID up to 64 for Desc. A clear bit means the column
	/// has been neither read nor set yet.
	/// </summary>
	private int _mask0;

	public override int ID
	{
		get
		{
			if ((_mask0 & 1) == 0)
			{
				_mask0 += 1;
				_ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		
		set
		{
			if ((_mask0 & 1) == 0)
			{
				_mask0 += 1;
			}
			_ID = value;
		}
	}

	private int _ActivityID;
	public int ActivityID
	{
		get
		{
			if ((_mask0 & 2) == 0)
			{
				_mask0 += 2;
				_ActivityID = this.GetLuaTableValueTemplete<int>(_lt, "ActivityID");
			}
			return _ActivityID;
		}
		
		set
		{
			if ((_mask0 & 2) == 0)
			{
				_mask0 += 2;
			}
			_ActivityID = value;
		}
	}

	private int _lvstart;
	public int lvstart
	{
		get
		{
			if ((_mask0 & 4) == 0)
			{
				_mask0 += 4;
				_lvstart = this.GetLuaTableValueTemplete<int>(_lt, "lvstart");
			}
			return _lvstart;
		}
		
		set
		{
			if ((_mask0 & 4) == 0)
			{
				_mask0 += 4;
			}
			_lvstart = value;
		}
	}

	private int _lvend;
	public int lvend
	{
		get
		{
			if ((_mask0 & 8) == 0)
			{
				_mask0 += 8;
				_lvend = this.GetLuaTableValueTemplete<int>(_lt, "lvend");
			}
			return _lvend;
		}
		
		set
		{
			if ((_mask0 & 8) == 0)
			{
				_mask0 += 8;
			}
			_lvend = value;
		}
	}

	private int _Price;
	public int Price
	{
		get
		{
			if ((_mask0 & 16) == 0)
			{
				_mask0 += 16;
				_Price = this.GetLuaTableValueTemplete<int>(_lt, "Price");
			}
			return _Price;
		}
		
		set
		{
			if ((_mask0 & 16) == 0)
			{
				_mask0 += 16;
			}
			_Price = value;
		}
	}

	private string _ItemList;
	public string ItemList
	{
		get
		{
			if ((_mask0 & 32) == 0)
			{
				_mask0 += 32;
				_ItemList = GetLuaTableString(_lt, "ItemList");
			}
			return _ItemList;
		}
		
		set
		{
			if ((_mask0 & 32) == 0)
			{
				_mask0 += 32;
			}
			_ItemList = value;
		}
	}

	private string _Desc;
	public string Desc
	{
		get
		{
			if ((_mask0 & 64) == 0)
			{
				_mask0 += 64;
				_Desc = GetLuaTableString(_lt, "Desc");
			}
			return _Desc;
		}
		
		set
		{
			if ((_mask0 & 64) == 0)
			{
				_mask0 += 64;
			}
			_Desc = value;
		}
	}
}
