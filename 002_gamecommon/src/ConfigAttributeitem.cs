/*
 * Reads TimeLimit, AttrList, Belong and ID from the inherited _lt the first time each is read,
 * then caches each one in a private field. _mask0 keeps one flag bit per property, with bit 0 for
 * ID and bits 1 to 3 for the others. A set marks the bit as well, so the table is never read for a
 * property that was assigned first.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigAttributeitem : ConfigBase
{
	private int _mask0;
	private int _TimeLimit;
	public int TimeLimit
	{
		get
		{
			if( (_mask0 >> 1 & 0x01) == 0 )
			{
				_mask0 += 2;
				_TimeLimit = GetLuaTableValueTemplete<int>(_lt, "TimeLimit");
			}
			return _TimeLimit;
		}
		set
		{
			if( (_mask0 >> 1 & 0x01) == 0 )
			{
				_mask0 += 2;
			}
			_TimeLimit = value;
		}
	}
	private List<List<int>> _AttrList;
	public List<List<int>> AttrList
	{
		get
		{
			if( (_mask0 >> 2 & 0x01) == 0 )
			{
				_mask0 += 4;
				// The nested list is cached by reference, so every later get returns the same
				// object and a caller's changes to it stay visible.
				_AttrList = GetLuaTable2DListTemplete<int>(_lt, "AttrList");
			}
			return _AttrList;
		}
		set
		{
			if( (_mask0 >> 2 & 0x01) == 0 )
			{
				_mask0 += 4;
			}
			_AttrList = value;
		}
	}
	private int _Belong;
	public int Belong
	{
		get
		{
			if( (_mask0 >> 3 & 0x01) == 0 )
			{
				_mask0 += 8;
				_Belong = GetLuaTableValueTemplete<int>(_lt, "Belong");
			}
			return _Belong;
		}
		set
		{
			if( (_mask0 >> 3 & 0x01) == 0 )
			{
				_mask0 += 8;
			}
			_Belong = value;
		}
	}
	public override int ID
	{
		get
		{
			if( (_mask0 & 0x01) == 0 )
			{
				_mask0++;
				_ID = GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		set
		{
			if( (_mask0 & 0x01) == 0 )
			{
				_mask0++;
			}
			_ID = value;
		}
	}
}
