/*
 * Wraps one row of a Lua config table with twelve columns. Ten are ints: ID, CommonActivityID,
 * lvstart, lvend, Level, IsOnRank, Min, Max, ConditionMin and ConditionMax. Two are strings:
 * ItemList and Desc. Each property loads lazily from _lt on its first get and is cached
 * afterwards, and _mask0 flags each column with its own power of two, from 1 for ID to 2048 for
 * Desc.
 */
using UnityEngine;

public class ConfigCommonactivityrank : ConfigBase 
{
	/// <summary>
	/// Twelve bits are in use. With all of them set, the mask equals 4095, well within the range of
	/// an int.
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

	private int _CommonActivityID;
	/// <summary>
	/// Unlike the other activity config classes in this set, this one reads the column named
	/// CommonActivityID rather than ActivityID.
	/// </summary>
	public int CommonActivityID
	{
		get
		{
			if ((_mask0 & 2) == 0)
			{
				_mask0 += 2;
				_CommonActivityID = this.GetLuaTableValueTemplete<int>(_lt, "CommonActivityID");
			}
			return _CommonActivityID;
		}
		
		set
		{
			if ((_mask0 & 2) == 0)
			{
				_mask0 += 2;
			}
			_CommonActivityID = value;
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

	private string _ItemList;
	public string ItemList
	{
		get
		{
			if ((_mask0 & 16) == 0)
			{
				_mask0 += 16;
				_ItemList = GetLuaTableString(_lt, "ItemList");
			}
			return _ItemList;
		}
		
		set
		{
			if ((_mask0 & 16) == 0)
			{
				_mask0 += 16;
			}
			_ItemList = value;
		}
	}

	private int _Level;
	public int Level
	{
		get
		{
			if ((_mask0 & 32) == 0)
			{
				_mask0 += 32;
				_Level = this.GetLuaTableValueTemplete<int>(_lt, "Level");
			}
			return _Level;
		}
		
		set
		{
			if ((_mask0 & 32) == 0)
			{
				_mask0 += 32;
			}
			_Level = value;
		}
	}

	private int _IsOnRank;
	/// <summary>
	/// IsOnRank is read and stored as an int rather than a bool, and whatever number the table
	/// holds is returned unchanged.
	/// </summary>
	public int IsOnRank
	{
		get
		{
			if ((_mask0 & 64) == 0)
			{
				_mask0 += 64;
				_IsOnRank = this.GetLuaTableValueTemplete<int>(_lt, "IsOnRank");
			}
			return _IsOnRank;
		}
		
		set
		{
			if ((_mask0 & 64) == 0)
			{
				_mask0 += 64;
			}
			_IsOnRank = value;
		}
	}

	private int _Min;
	/// <summary>
	/// Min and Max, and likewise ConditionMin and ConditionMax, load independently of each other.
	/// Nothing here checks that a minimum is not above its maximum.
	/// </summary>
	public int Min
	{
		get
		{
			if ((_mask0 & 128) == 0)
			{
				_mask0 += 128;
				_Min = this.GetLuaTableValueTemplete<int>(_lt, "Min");
			}
			return _Min;
		}
		
		set
		{
			if ((_mask0 & 128) == 0)
			{
				_mask0 += 128;
			}
			_Min = value;
		}
	}

	private int _Max;
	public int Max
	{
		get
		{
			if ((_mask0 & 256) == 0)
			{
				_mask0 += 256;
				_Max = this.GetLuaTableValueTemplete<int>(_lt, "Max");
			}
			return _Max;
		}
		
		set
		{
			if ((_mask0 & 256) == 0)
			{
				_mask0 += 256;
			}
			_Max = value;
		}
	}

	private int _ConditionMin;
	public int ConditionMin
	{
		get
		{
			if ((_mask0 & 512) == 0)
			{
				_mask0 += 512;
				_ConditionMin = this.GetLuaTableValueTemplete<int>(_lt, "ConditionMin");
			}
			return _ConditionMin;
		}
		
		set
		{
			if ((_mask0 & 512) == 0)
			{
				_mask0 += 512;
			}
			_ConditionMin = value;
		}
	}

	private int _ConditionMax;
	public int ConditionMax
	{
		get
		{
			if ((_mask0 & 1024) == 0)
			{
				_mask0 += 1024;
				_ConditionMax = this.GetLuaTableValueTemplete<int>(_lt, "ConditionMax");
			}
			return _ConditionMax;
		}
		
		set
		{
			if ((_mask0 & 1024) == 0)
			{
				_mask0 += 1024;
			}
			_ConditionMax = value;
		}
	}


	private string _Desc;
	public string Desc
	{
		get
		{
			// Bits follow declaration order, so Desc, declared last, gets 2048. A column added
			// after it would take 4096.
			if ((_mask0 & 2048) == 0)
			{
				_mask0 += 2048;
				_Desc = GetLuaTableString(_lt, "Desc");
			}
			return _Desc;
		}
		
		set
		{
			if ((_mask0 & 2048) == 0)
			{
				_mask0 += 2048;
			}
			_Desc = value;
		}
	}
}
