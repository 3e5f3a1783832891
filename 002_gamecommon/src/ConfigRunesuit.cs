/*
 * Wraps one Lua-table row as six properties loaded on first use: two integers, two strings and a
 * list of integer lists. Bits 0 to 5 of _mask0 mark which properties are loaded or assigned, so
 * each key is read from the inherited _lt at most once.
 */
using UnityEngine;
using System.Collections.Generic;


public class ConfigRunesuit : ConfigBase
{
	private int _mask0;
	private int _Num;
	private int _Quality;
	private List<List<int>> _AttrList;
	private string _Icon;
	private string _Name;

	public override int ID
	{
		get
		{
			if ((_mask0 & (1 << 0)) == 0)
			{
				_mask0 |= 1 << 0;
				_ID = GetLuaTableValueTemplete<int>(_lt,"ID");
			}
			return _ID;
		}
		set
		{
			if ((_mask0 & (1 << 0)) == 0)
			{
				_mask0 |= 1 << 0;
			}
			_ID = value;
		}
	}

	public int Num
	{
		get
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= 1 << 1;
				_Num = GetLuaTableValueTemplete<int>(_lt,"Num");
			}
			return _Num;
		}
		set
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= 1 << 1;
			}
			_Num = value;
		}
	}

	public int Quality
	{
		get
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= 1 << 2;
				_Quality = GetLuaTableValueTemplete<int>(_lt,"Quality");
			}
			return _Quality;
		}
		set
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= 1 << 2;
			}
			_Quality = value;
		}
	}

	public List<List<int>> AttrList
	{
		get
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= 1 << 3;
				// AttrList is read with the 2D helper and the resulting object is cached, so every
				// later get returns that same nested list.
				_AttrList = GetLuaTable2DListTemplete<int>(_lt,"AttrList");
			}
			return _AttrList;
		}
		set
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= 1 << 3;
			}
			_AttrList = value;
		}
	}

	public string Icon
	{
		get
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= 1 << 4;
				_Icon = GetLuaTableString(_lt,"Icon");
			}
			return _Icon;
		}
		set
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= 1 << 4;
			}
			_Icon = value;
		}
	}

	public string Name
	{
		get
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= 1 << 5;
				_Name = GetLuaTableString(_lt,"Name");
			}
			return _Name;
		}
		// Setting Name before reading it marks bit 5, so the table's Name key is never read for
		// this object.
		set
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= 1 << 5;
			}
			_Name = value;
		}
	}
}
