/*
 * Reads one row of a Lua config table lazily: ID, ActivityID, lvstart, lvend, Day and Price as
 * ints, and ItemList and Desc as strings. Int columns go through GetLuaTableValueTemplete<int> and
 * string columns through GetLuaTableString, each called once per column and cached in a private
 * field. _mask0 carries eight flag bits, 1 through 128 in declaration order.
 */
using UnityEngine;

public class ConfigCommonactivitypaydaily : ConfigBase 
{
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

	private int _Day;
	public int Day
	{
		get
		{
			if ((_mask0 & 16) == 0)
			{
				// Adding 16 here is the same as setting bit 16, because this branch runs only
				// while that bit is clear. For example, a mask of 15 after the first four columns
				// have loaded becomes 31.
				_mask0 += 16;
				_Day = this.GetLuaTableValueTemplete<int>(_lt, "Day");
			}
			return _Day;
		}
		
		set
		{
			if ((_mask0 & 16) == 0)
			{
				_mask0 += 16;
			}
			_Day = value;
		}
	}

	private int _Price;
	public int Price
	{
		get
		{
			if ((_mask0 & 32) == 0)
			{
				_mask0 += 32;
				_Price = this.GetLuaTableValueTemplete<int>(_lt, "Price");
			}
			return _Price;
		}
		
		set
		{
			if ((_mask0 & 32) == 0)
			{
				_mask0 += 32;
			}
			_Price = value;
		}
	}

	private string _ItemList;
	public string ItemList
	{
		get
		{
			if ((_mask0 & 64) == 0)
			{
				_mask0 += 64;
				_ItemList = GetLuaTableString(_lt, "ItemList");
			}
			return _ItemList;
		}
		
		set
		{
			if ((_mask0 & 64) == 0)
			{
				_mask0 += 64;
			}
			_ItemList = value;
		}
	}

	private string _Desc;
	public string Desc
	{
		get
		{
			if ((_mask0 & 128) == 0)
			{
				_mask0 += 128;
				_Desc = GetLuaTableString(_lt, "Desc");
			}
			return _Desc;
		}
		
		set
		{
			// Desc uses the highest bit, 128. Once every column is loaded or set, the mask equals
			// 255 and no getter reads _lt again.
			if ((_mask0 & 128) == 0)
			{
				_mask0 += 128;
			}
			_Desc = value;
		}
	}
}
