/*
 * Reads ItemList, Name, IsSelected and ID from the inherited _lt when each is first accessed, then
 * serves them from private fields. _mask0 uses bit 0 for ID and bits 1 to 3 for the others in
 * declaration order. For example, after ItemList and Name are read it holds 2 + 4 = 6.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigBigtypeitem : ConfigBase
{
	private int _mask0;
	private List<int> _ItemList;
	public List<int> ItemList
	{
		get
		{
			if( (_mask0 >> 1 & 0x01) == 0 )
			{
				_mask0 += 2;
				_ItemList = GetLuaTable1DListTemplete<int>(_lt, "ItemList");
			}
			return _ItemList;
		}
		set
		{
			if( (_mask0 >> 1 & 0x01) == 0 )
			{
				_mask0 += 2;
			}
			_ItemList = value;
		}
	}
	private string _Name;
	public string Name
	{
		get
		{
			if( (_mask0 >> 2 & 0x01) == 0 )
			{
				_mask0 += 4;
				_Name = GetLuaTableString(_lt, "Name");
			}
			return _Name;
		}
		set
		{
			if( (_mask0 >> 2 & 0x01) == 0 )
			{
				_mask0 += 4;
			}
			_Name = value;
		}
	}
	private int _IsSelected;
	public int IsSelected
	{
		get
		{
			if( (_mask0 >> 3 & 0x01) == 0 )
			{
				_mask0 += 8;
				// The table value is read as an int, so callers compare it as a number rather than
				// as a bool.
				_IsSelected = GetLuaTableValueTemplete<int>(_lt, "IsSelected");
			}
			return _IsSelected;
		}
		set
		{
			if( (_mask0 >> 3 & 0x01) == 0 )
			{
				_mask0 += 8;
			}
			_IsSelected = value;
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
