/*
 * Presents one Lua-table row as lazily loaded properties: three integers, two integer lists and
 * two lists of integer lists. Each getter reads its key from the inherited _lt only while its bit
 * in _mask0 is clear, then caches the result. Setters set that bit, so assigned values are kept
 * and never overwritten by a later table read.
 */
using UnityEngine;
using System.Collections.Generic;


public class ConfigRunelevel : ConfigBase
{
	private int _mask0;
	private int _RuneId;
	private int _Level;
	private List<int> _NeedExp;
	private List<List<int>> _AttrList;
	private List<List<int>> _GodRuneAttrList;
	private List<int> _DecomposeExp;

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

	public int RuneId
	{
		get
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= 1 << 1;
				_RuneId = GetLuaTableValueTemplete<int>(_lt,"RuneId");
			}
			return _RuneId;
		}
		set
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= 1 << 1;
			}
			_RuneId = value;
		}
	}

	public int Level
	{
		get
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= 1 << 2;
				_Level = GetLuaTableValueTemplete<int>(_lt,"Level");
			}
			return _Level;
		}
		set
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= 1 << 2;
			}
			_Level = value;
		}
	}

	public List<int> NeedExp
	{
		get
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= 1 << 3;
				// NeedExp is a list rather than a single number; it is read with the 1D helper and
				// cached exactly like the scalar fields.
				_NeedExp = GetLuaTable1DListTemplete<int>(_lt,"NeedExp");
			}
			return _NeedExp;
		}
		set
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= 1 << 3;
			}
			_NeedExp = value;
		}
	}

	public List<List<int>> AttrList
	{
		get
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= 1 << 4;
				// The 2D helper yields a list of rows. As with the 1D lists, the same object is
				// returned on every later get, so editing a row changes the cached data for all
				// readers.
				_AttrList = GetLuaTable2DListTemplete<int>(_lt,"AttrList");
			}
			return _AttrList;
		}
		set
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= 1 << 4;
			}
			_AttrList = value;
		}
	}

	public List<List<int>> GodRuneAttrList
	{
		get
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= 1 << 5;
				_GodRuneAttrList = GetLuaTable2DListTemplete<int>(_lt,"GodRuneAttrList");
			}
			return _GodRuneAttrList;
		}
		set
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= 1 << 5;
			}
			_GodRuneAttrList = value;
		}
	}

	public List<int> DecomposeExp
	{
		get
		{
			if ((_mask0 & (1 << 6)) == 0)
			{
				_mask0 |= 1 << 6;
				_DecomposeExp = GetLuaTable1DListTemplete<int>(_lt,"DecomposeExp");
			}
			return _DecomposeExp;
		}
		set
		{
			if ((_mask0 & (1 << 6)) == 0)
			{
				_mask0 |= 1 << 6;
			}
			_DecomposeExp = value;
		}
	}
}
