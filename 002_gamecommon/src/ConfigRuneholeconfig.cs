/*
 * Exposes one Lua-table row as three integer properties, each read from the inherited _lt on its
 * first get and cached. Bits 0 to 2 of _mask0 record which properties are loaded or assigned. Each
 * key is therefore fetched at most once, and a set value is never replaced by the table.
 */
using UnityEngine;


public class ConfigRuneholeconfig : ConfigBase
{
	private int _mask0;
	private int _HoleIndex;
	private int _OpenCondition;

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

	public int HoleIndex
	{
		get
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= 1 << 1;
				_HoleIndex = GetLuaTableValueTemplete<int>(_lt,"HoleIndex");
			}
			return _HoleIndex;
		}
		set
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= 1 << 1;
			}
			_HoleIndex = value;
		}
	}

	public int OpenCondition
	{
		get
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= 1 << 2;
				_OpenCondition = GetLuaTableValueTemplete<int>(_lt,"OpenCondition");
			}
			return _OpenCondition;
		}
		set
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= 1 << 2;
			}
			_OpenCondition = value;
		}
	}
}
