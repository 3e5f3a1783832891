/*
 * Caches one row of a Lua config table: ints ID, ActivityID, lvstart, lvend and Price, plus
 * strings ItemList and Desc. Each getter pulls its column from _lt once and keeps it in a backing
 * field, with bits 1 through 64 of _mask0 marking which columns are filled.
 */
using UnityEngine;

public class ConfigCommonactivitypaytask : ConfigBase 
{
	/// <summary>
	/// Starts at zero, so a fresh instance reads nothing from the Lua table until a property is
	/// first accessed.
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
				// The value from GetLuaTableString is cached as is; this class does not split or
				// parse it.
				_ItemList = GetLuaTableString(_lt, "ItemList");
			}
			return _ItemList;
		}
		
		set
		{
			// Writing ItemList before any read sets bit 32, so the table's own ItemList is then
			// never loaded.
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
