/*
 * Caches one row of a Lua config table with an int ID and string columns Name and Key, each read
 * from _lt on first get. Bits 1, 2 and 4 of _mask0 mark which columns have been loaded or
 * assigned.
 */
using UnityEngine;

public class ConfigCommonsetting : ConfigBase 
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

	private string _Key;
	public string Key
	{
		get
		{
			if ((_mask0 & 4) == 0)
			{
				_mask0 += 4;
				_Key = GetLuaTableString(_lt, "Key");
			}
			return _Key;
		}
		
		set
		{
			if ((_mask0 & 4) == 0)
			{
				_mask0 += 4;
			}
			_Key = value;
		}
	}
}
