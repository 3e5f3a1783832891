/*
 * Reads exp, attribute, percent_attribute and ID from the inherited _lt on first access and caches
 * each in a private field. _mask0 uses bit 0 for ID and bits 1 to 3 for the others. A setter marks
 * the bit without reading, so the assigned value stays.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigBossbookrecord : ConfigBase
{
	private int _mask0;
	private int _exp;
	public int exp
	{
		get
		{
			if( (_mask0 >> 1 & 0x01) == 0 )
			{
				_mask0 += 2;
				_exp = GetLuaTableValueTemplete<int>(_lt, "exp");
			}
			return _exp;
		}
		set
		{
			if( (_mask0 >> 1 & 0x01) == 0 )
			{
				_mask0 += 2;
			}
			_exp = value;
		}
	}
	private List<List<int>> _attribute;
	public List<List<int>> attribute
	{
		get
		{
			if( (_mask0 >> 2 & 0x01) == 0 )
			{
				_mask0 += 4;
				_attribute = GetLuaTable2DListTemplete<int>(_lt, "attribute");
			}
			return _attribute;
		}
		set
		{
			if( (_mask0 >> 2 & 0x01) == 0 )
			{
				_mask0 += 4;
			}
			_attribute = value;
		}
	}
	private List<List<float>> _percent_attribute;
	public List<List<float>> percent_attribute
	{
		get
		{
			if( (_mask0 >> 3 & 0x01) == 0 )
			{
				_mask0 += 8;
				// percent_attribute is read as nested float lists, while attribute holds ints.
				// Both are cached on their first get and returned by reference.
				_percent_attribute = GetLuaTable2DListTemplete<float>(_lt, "percent_attribute");
			}
			return _percent_attribute;
		}
		set
		{
			if( (_mask0 >> 3 & 0x01) == 0 )
			{
				_mask0 += 8;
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
