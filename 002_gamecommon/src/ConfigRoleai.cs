/*
 * Exposes one Lua-table row as typed properties, each read from the inherited _lt table on its
 * first get and then cached in a private field. _mask0 holds one bit per property, bits 0 to 3
 * here, so each key is fetched at most once. A set also marks the bit, so an assigned value is
 * never replaced by a later Lua read.
 */
using UnityEngine;


public class ConfigRoleai : ConfigBase
{
	private int _mask0;
	private int _Type;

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

	public int Type
	{
		get
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= 1 << 1;
				_Type = GetLuaTableValueTemplete<int>(_lt,"Type");
			}
			return _Type;
		}
		set
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= 1 << 1;
			}
			_Type = value;
		}
	}

	private string _AITree;
	public string AITree
	{
		get
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= 1 << 2;
				_AITree = GetLuaTableString(_lt,"AITree");
			}
			return _AITree;
		}
		set
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= 1 << 2;
			}
			_AITree = value;
		}
	}

	private string _Desc;
	public string Desc
	{
		get
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= 1 << 3;
				_Desc = GetLuaTableString(_lt,"Desc");
			}
			return _Desc;
		}
		set
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= 1 << 3;
			}
			_Desc = value;
		}
	}
}
