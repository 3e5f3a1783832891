/*
 * Exposes name, quality, boss_book_id, suit_attribute, percent_attribute and ID as properties.
 * Each is read from the inherited _lt on its first get and then served from a private field.
 * _mask0 records one flag per property. Setting a property marks its flag as well, so the table
 * value is never read over a value that was already assigned.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigBossbooksuit : ConfigBase
{
	/// <summary>
	/// Bits 0 to 5 are in use: ID, name, quality, boss_book_id, suit_attribute and
	/// percent_attribute. For example, reading quality and then suit_attribute on a fresh object
	/// gives 4 + 16 = 20.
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
	private List<int> _boss_book_id;
	public List<int> boss_book_id
	{
		get
		{
			if( (_mask0 >> 3 & 0x01) == 0 )
			{
				_mask0 += 8;
				_boss_book_id = GetLuaTable1DListTemplete<int>(_lt, "boss_book_id");
			}
			return _boss_book_id;
		}
		set
		{
			if( (_mask0 >> 3 & 0x01) == 0 )
			{
				_mask0 += 8;
			}
			_boss_book_id = value;
		}
	}
	private List<List<int>> _suit_attribute;
	public List<List<int>> suit_attribute
	{
		get
		{
			if( (_mask0 >> 4 & 0x01) == 0 )
			{
				_mask0 += 16;
				_suit_attribute = GetLuaTable2DListTemplete<int>(_lt, "suit_attribute");
			}
			return _suit_attribute;
		}
		set
		{
			if( (_mask0 >> 4 & 0x01) == 0 )
			{
				_mask0 += 16;
			}
			_suit_attribute = value;
		}
	}
	private List<List<float>> _percent_attribute;
	public List<List<float>> percent_attribute
	{
		get
		{
			if( (_mask0 >> 5 & 0x01) == 0 )
			{
				_mask0 += 32;
				// Read as a 2D float list, kept apart from the int lists in suit_attribute.
				_percent_attribute = GetLuaTable2DListTemplete<float>(_lt, "percent_attribute");
			}
			return _percent_attribute;
		}
		set
		{
			if( (_mask0 >> 5 & 0x01) == 0 )
			{
				_mask0 += 32;
			}
			_percent_attribute = value;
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
