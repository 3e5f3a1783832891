/*
 * Caches AttrId, AttrLimit and ID from the inherited _lt, reading each on its first get. Bits 1, 2
 * and 0 of _mask0 record which of them are already loaded or were assigned through a setter.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigAttributerandconfig : ConfigBase
{
	private int _mask0;
	private int _AttrId;
	public int AttrId
	{
		get
		{
			if( (_mask0 >> 1 & 0x01) == 0 )
			{
				_mask0 += 2;
				_AttrId = GetLuaTableValueTemplete<int>(_lt, "AttrId");
			}
			return _AttrId;
		}
		set
		{
			if( (_mask0 >> 1 & 0x01) == 0 )
			{
				_mask0 += 2;
			}
			_AttrId = value;
		}
	}
	private List<float> _AttrLimit;
	public List<float> AttrLimit
	{
		get
		{
			if( (_mask0 >> 2 & 0x01) == 0 )
			{
				_mask0 += 4;
				// The getter returns the cached float list itself, not a copy.
				_AttrLimit = GetLuaTable1DListTemplete<float>(_lt, "AttrLimit");
			}
			return _AttrLimit;
		}
		set
		{
			if( (_mask0 >> 2 & 0x01) == 0 )
			{
				_mask0 += 4;
			}
			_AttrLimit = value;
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
