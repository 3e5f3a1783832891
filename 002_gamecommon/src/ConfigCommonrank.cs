/*
 * Lazily reads one row of a Lua config table with an int ID and string columns RankTitle, RankTab
 * and RankText. Each getter reads its column from _lt once, caches it and sets its bit in _mask0,
 * using 1 through 8 in declaration order. A setter sets the same bit and replaces the value, so a
 * later get will not reload it.
 */
using UnityEngine;

public class ConfigCommonrank : ConfigBase 
{
	private int _mask0;

	public override int ID
	{
		get
		{
			if ((_mask0 & 1) == 0)
			{
				_mask0 += 1;
				_ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		
		set
		{
			if ((_mask0 & 1) == 0)
			{
				_mask0 += 1;
			}
			_ID = value;
		}
	}

	private string _RankTitle;
	public string RankTitle
	{
		get
		{
			if ((_mask0 & 2) == 0)
			{
				_mask0 += 2;
				_RankTitle = GetLuaTableString(_lt, "RankTitle");
			}
			return _RankTitle;
		}
		
		set
		{
			if ((_mask0 & 2) == 0)
			{
				_mask0 += 2;
			}
			_RankTitle = value;
		}
	}

	private string _RankTab;
	public string RankTab
	{
		get
		{
			if ((_mask0 & 4) == 0)
			{
				_mask0 += 4;
				_RankTab = GetLuaTableString(_lt, "RankTab");
			}
			return _RankTab;
		}
		
		set
		{
			if ((_mask0 & 4) == 0)
			{
				_mask0 += 4;
			}
			_RankTab = value;
		}
	}

	private string _RankText;
	public string RankText
	{
		get
		{
			if ((_mask0 & 8) == 0)
			{
				_mask0 += 8;
				_RankText = GetLuaTableString(_lt, "RankText");
			}
			return _RankText;
		}
		
		set
		{
			if ((_mask0 & 8) == 0)
			{
				_mask0 += 8;
			}
			_RankText = value;
		}
	}
}
