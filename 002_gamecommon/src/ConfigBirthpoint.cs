/*
 * Reads Name, Type, ResName and ID from the inherited _lt the first time each is read, then caches
 * each one. _mask0 holds one bit per property, bit 0 for ID and bits 1 to 3 for the rest.
 * Assigning a property sets its bit too, so any assigned value wins over the table.
 */
using System;
using UnityEngine;

public class ConfigBirthpoint : ConfigBase
{
	private int _mask0;
	private string _Name;
	public string Name
	{
		get
		{
			if( (_mask0 >> 1 & 0x01) == 0 )
			{
				_mask0 += 2;
				_Name = GetLuaTableString(_lt, "Name");
			}
			return _Name;
		}
		set
		{
			if( (_mask0 >> 1 & 0x01) == 0 )
			{
				_mask0 += 2;
			}
			_Name = value;
		}
	}
	private int _Type;
	public int Type
	{
		get
		{
			if( (_mask0 >> 2 & 0x01) == 0 )
			{
				_mask0 += 4;
				_Type = GetLuaTableValueTemplete<int>(_lt, "Type");
			}
			return _Type;
		}
		set
		{
			if( (_mask0 >> 2 & 0x01) == 0 )
			{
				_mask0 += 4;
			}
			_Type = value;
		}
	}
	private string _ResName;
	public string ResName
	{
		get
		{
			if( (_mask0 >> 3 & 0x01) == 0 )
			{
				_mask0 += 8;
				_ResName = GetLuaTableString(_lt, "ResName");
			}
			return _ResName;
		}
		set
		{
			if( (_mask0 >> 3 & 0x01) == 0 )
			{
				_mask0 += 8;
			}
			_ResName = value;
		}
	}
	public override int ID
	{
		get
		{
			// If ID is set before any get, bit 0 is already marked, so the ID in _lt is never
			// read.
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
