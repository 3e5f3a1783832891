/*
 * Reads ItemID, Rank, TimeLimit, AttrRate and ID from the inherited _lt on first access and caches
 * each in its own field. Bits 1 to 4 of _mask0 mark the first four properties and bit 0 marks ID.
 * A property counts as loaded once it has been read or set. After that its value comes only from
 * the field.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigAttributeitemlevel : ConfigBase
{
	private int _mask0;
	private int _ItemID;
	public int ItemID
	{
		get
		{
			if( (_mask0 >> 1 & 0x01) == 0 )
			{
				_mask0 += 2;
				_ItemID = GetLuaTableValueTemplete<int>(_lt, "ItemID");
			}
			return _ItemID;
		}
		set
		{
			if( (_mask0 >> 1 & 0x01) == 0 )
			{
				_mask0 += 2;
			}
			_ItemID = value;
		}
	}
	private int _Rank;
	public int Rank
	{
		get
		{
			if( (_mask0 >> 2 & 0x01) == 0 )
			{
				_mask0 += 4;
				_Rank = GetLuaTableValueTemplete<int>(_lt, "Rank");
			}
			return _Rank;
		}
		set
		{
			if( (_mask0 >> 2 & 0x01) == 0 )
			{
				_mask0 += 4;
			}
			_Rank = value;
		}
	}
	private List<int> _TimeLimit;
	public List<int> TimeLimit
	{
		get
		{
			if( (_mask0 >> 3 & 0x01) == 0 )
			{
				_mask0 += 8;
				// This TimeLimit is a list of ints, read once as a 1D list, unlike the single int
				// of the same name in ConfigAttributeitem.
				_TimeLimit = GetLuaTable1DListTemplete<int>(_lt, "TimeLimit");
			}
			return _TimeLimit;
		}
		set
		{
			if( (_mask0 >> 3 & 0x01) == 0 )
			{
				_mask0 += 8;
			}
			_TimeLimit = value;
		}
	}
	private int _AttrRate;
	public int AttrRate
	{
		get
		{
			if( (_mask0 >> 4 & 0x01) == 0 )
			{
				_mask0 += 16;
				_AttrRate = GetLuaTableValueTemplete<int>(_lt, "AttrRate");
			}
			return _AttrRate;
		}
		set
		{
			if( (_mask0 >> 4 & 0x01) == 0 )
			{
				_mask0 += 16;
			}
			_AttrRate = value;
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
