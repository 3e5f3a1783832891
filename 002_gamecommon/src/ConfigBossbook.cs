/*
 * Exposes one row of scalar, string and nested-list fields, each fetched from the inherited _lt on
 * its first get and cached in a private field. _mask0 tracks which fields are loaded or were
 * assigned, one bit per property. After a property's bit is set, its getter never touches _lt
 * again, so an assigned value stays in place. Strings come through GetLuaTableString, while ints
 * and lists come through the typed template readers.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigBossbook : ConfigBase
{
	/// <summary>
	/// Seven bits are in use: bit 0 for ID, then bits 1 to 7 (values 2 to 128) for name, quality,
	/// open_lv, boss_icon, get_way, demand_item and attribute. Once every property is loaded it
	/// equals 255.
	/// </summary>
	private int _mask0;
	private string _name;
	public string name
	{
		get
		{
			if( (_mask0 >> 1 & 0x01) == 0 )
			{
				_mask0 += 2;
				_name = GetLuaTableString(_lt, "name");
			}
			return _name;
		}
		set
		{
			if( (_mask0 >> 1 & 0x01) == 0 )
			{
				_mask0 += 2;
			}
			_name = value;
		}
	}
	private int _quality;
	public int quality
	{
		get
		{
			if( (_mask0 >> 2 & 0x01) == 0 )
			{
				_mask0 += 4;
				_quality = GetLuaTableValueTemplete<int>(_lt, "quality");
			}
			return _quality;
		}
		set
		{
			if( (_mask0 >> 2 & 0x01) == 0 )
			{
				_mask0 += 4;
			}
			_quality = value;
		}
	}
	private int _open_lv;
	public int open_lv
	{
		get
		{
			if( (_mask0 >> 3 & 0x01) == 0 )
			{
				_mask0 += 8;
				_open_lv = GetLuaTableValueTemplete<int>(_lt, "open_lv");
			}
			return _open_lv;
		}
		set
		{
			if( (_mask0 >> 3 & 0x01) == 0 )
			{
				_mask0 += 8;
			}
			_open_lv = value;
		}
	}
	private string _boss_icon;
	public string boss_icon
	{
		get
		{
			if( (_mask0 >> 4 & 0x01) == 0 )
			{
				_mask0 += 16;
				_boss_icon = GetLuaTableString(_lt, "boss_icon");
			}
			return _boss_icon;
		}
		set
		{
			if( (_mask0 >> 4 & 0x01) == 0 )
			{
				_mask0 += 16;
			}
			_boss_icon = value;
		}
	}
	private string _get_way;
	public string get_way
	{
		get
		{
			if( (_mask0 >> 5 & 0x01) == 0 )
			{
				_mask0 += 32;
				_get_way = GetLuaTableString(_lt, "get_way");
			}
			return _get_way;
		}
		set
		{
			if( (_mask0 >> 5 & 0x01) == 0 )
			{
				_mask0 += 32;
			}
			_get_way = value;
		}
	}
	private List<List<int>> _demand_item;
	public List<List<int>> demand_item
	{
		get
		{
			if( (_mask0 >> 6 & 0x01) == 0 )
			{
				_mask0 += 64;
				// demand_item and attribute are read as 2D int lists. Once cached, the same list
				// objects are returned on every get.
				_demand_item = GetLuaTable2DListTemplete<int>(_lt, "demand_item");
			}
			return _demand_item;
		}
		set
		{
			if( (_mask0 >> 6 & 0x01) == 0 )
			{
				_mask0 += 64;
			}
			_demand_item = value;
		}
	}
	private List<List<int>> _attribute;
	public List<List<int>> attribute
	{
		get
		{
			if( (_mask0 >> 7 & 0x01) == 0 )
			{
				_mask0 += 128;
				_attribute = GetLuaTable2DListTemplete<int>(_lt, "attribute");
			}
			return _attribute;
		}
		set
		{
			if( (_mask0 >> 7 & 0x01) == 0 )
			{
				_mask0 += 128;
			}
			_attribute = value;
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
