/*
 * Exposes one row of a Lua config table with ID, Name, Icon, MinLevel and MaxLevel, reading each
 * column from _lt on first get and caching it. Name and Icon come through GetLuaTableString and
 * the other three as ints. Bits 1 through 16 of _mask0 track which columns are loaded or set.
 */
using UnityEngine;

public class ConfigCommonactivityui : ConfigBase 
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

	private string _Name;
	public string Name
	{
		get
		{
			if ((_mask0 & 2) == 0)
			{
				_mask0 += 2;
				_Name = GetLuaTableString(_lt, "Name");
			}
			return _Name;
		}
		
		set
		{
			if ((_mask0 & 2) == 0)
			{
				_mask0 += 2;
			}
			_Name = value;
		}
	}

	private string _Icon;
	public string Icon
	{
		get
		{
			if ((_mask0 & 4) == 0)
			{
				_mask0 += 4;
				_Icon = GetLuaTableString(_lt, "Icon");
			}
			return _Icon;
		}
		
		set
		{
			if ((_mask0 & 4) == 0)
			{
				_mask0 += 4;
			}
			_Icon = value;
		}
	}

	private int _MinLevel;
	public int MinLevel
	{
		get
		{
			if ((_mask0 & 8) == 0)
			{
				_mask0 += 8;
				// MinLevel and MaxLevel load independently of each other, and nothing here checks
				// their order.
				_MinLevel = this.GetLuaTableValueTemplete<int>(_lt, "MinLevel");
			}
			return _MinLevel;
		}
		
		set
		{
			if ((_mask0 & 8) == 0)
			{
				_mask0 += 8;
			}
			_MinLevel = value;
		}
	}

	private int _MaxLevel;
	public int MaxLevel
	{
		get
		{
			if ((_mask0 & 16) == 0)
			{
				_mask0 += 16;
				_MaxLevel = this.GetLuaTableValueTemplete<int>(_lt, "MaxLevel");
			}
			return _MaxLevel;
		}
		
		set
		{
			if ((_mask0 & 16) == 0)
			{
				_mask0 += 16;
			}
			_MaxLevel = value;
		}
	}
}
