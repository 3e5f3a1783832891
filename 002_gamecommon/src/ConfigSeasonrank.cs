/*
 * Maps one row of a Lua table onto eight properties that load on first access: four integers, two
 * strings, an integer list and a string list. Getters check their bit in _mask0, read from the
 * inherited _lt only when it is clear, and keep the value. Setters set the bit, so a value
 * assigned before any read prevents the table lookup.
 */
using UnityEngine;
using System.Collections.Generic;


public class ConfigSeasonrank : ConfigBase
{
	private int _mask0;
	private string _ActName;
	private string _Des;
	private int _LocalSeason;
	private List<int> _SeverSeason;
	private List<string> _RankTitle;
	private int _DailyID;
	private int _IsShow;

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

	public string ActName
	{
		get
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= 1 << 1;
				_ActName = GetLuaTableString(_lt,"ActName");
			}
			return _ActName;
		}
		set
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= 1 << 1;
			}
			_ActName = value;
		}
	}

	public string Des
	{
		get
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= 1 << 2;
				_Des = GetLuaTableString(_lt,"Des");
			}
			return _Des;
		}
		set
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= 1 << 2;
			}
			_Des = value;
		}
	}

	public int LocalSeason
	{
		get
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= 1 << 3;
				_LocalSeason = GetLuaTableValueTemplete<int>(_lt,"LocalSeason");
			}
			return _LocalSeason;
		}
		set
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= 1 << 3;
			}
			_LocalSeason = value;
		}
	}

	public List<int> SeverSeason
	{
		get
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= 1 << 4;
				// SeverSeason is a list of ints, while LocalSeason is a single int. The list is
				// fetched once, and the same object is returned to every later caller.
				_SeverSeason = GetLuaTable1DListTemplete<int>(_lt,"SeverSeason");
			}
			return _SeverSeason;
		}
		set
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= 1 << 4;
			}
			_SeverSeason = value;
		}
	}

	public List<string> RankTitle
	{
		get
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= 1 << 5;
				// RankTitle uses the string instantiation of the 1D helper, so each element is a
				// string.
				_RankTitle = GetLuaTable1DListTemplete<string>(_lt,"RankTitle");
			}
			return _RankTitle;
		}
		set
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= 1 << 5;
			}
			_RankTitle = value;
		}
	}

	public int DailyID
	{
		get
		{
			if ((_mask0 & (1 << 6)) == 0)
			{
				_mask0 |= 1 << 6;
				_DailyID = GetLuaTableValueTemplete<int>(_lt,"DailyID");
			}
			return _DailyID;
		}
		set
		{
			if ((_mask0 & (1 << 6)) == 0)
			{
				_mask0 |= 1 << 6;
			}
			_DailyID = value;
		}
	}

	public int IsShow
	{
		get
		{
			if ((_mask0 & (1 << 7)) == 0)
			{
				_mask0 |= 1 << 7;
				// IsShow is read as an int, not a bool, so callers compare it with a number.
				_IsShow = GetLuaTableValueTemplete<int>(_lt,"IsShow");
			}
			return _IsShow;
		}
		set
		{
			if ((_mask0 & (1 << 7)) == 0)
			{
				_mask0 |= 1 << 7;
			}
			_IsShow = value;
		}
	}
}
