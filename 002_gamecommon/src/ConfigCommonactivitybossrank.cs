/*
 * Wraps one row of a Lua config table, keyed by ID, with ActivityID, a level range and two text
 * columns for rank and ItemList. It uses the same per-bit lazy cache in _mask0 as the other config
 * rows.
 */
using UnityEngine;

public class ConfigCommonactivitybossrank : ConfigBase
{
	/// <summary>
	/// Six bits are used, from 0 for ID up to 5 for ItemList. A clear bit means the getter still
	/// has to read that column from _lt.
	/// </summary>
	private int _mask0;


	//ID
	private int _ActivityID;
	private int _lv_min;
	private int _lv_max;
	private string _rank;
	private string _ItemList;
	public override int ID
	{
		get 
		{
			if ((_mask0 & (1 << 0)) == 0)
			{
				_mask0 |= (1 << 0);
				_ID=GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID; 
		}
		set
		{
			if ((_mask0 & (1 << 0)) == 0)
			{
				_mask0 |= (1 << 0);
			}
			_ID = value;
		}
	}
	//活动ID
	public int ActivityID
	{
		get 
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= (1 << 1);
				_ActivityID=GetLuaTableValueTemplete<int>(_lt, "ActivityID");
			}
			return _ActivityID; 
		}
		set
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= (1 << 1);
			}
			_ActivityID = value;
		}
	}
	//等级下限
	public int lv_min
	{
		get 
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= (1 << 2);
				_lv_min=GetLuaTableValueTemplete<int>(_lt, "lv_min");
			}
			return _lv_min; 
		}
		set
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= (1 << 2);
			}
			_lv_min = value;
		}
	}
	//等级上限
	public int lv_max
	{
		get 
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= (1 << 3);
				// Setting lv_max before any read skips the table lookup for it entirely, because
				// the setter marks bit 3 as done.
				_lv_max=GetLuaTableValueTemplete<int>(_lt, "lv_max");
			}
			return _lv_max; 
		}
		set
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= (1 << 3);
			}
			_lv_max = value;
		}
	}
	//排名
	public string rank
	{
		get 
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= (1 << 4);
				// rank is returned as the raw string from the table, and ItemList likewise;
				// neither is parsed in this class.
				_rank=GetLuaTableString(_lt, "rank");
			}
			return _rank; 
		}
		set
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= (1 << 4);
			}
			_rank = value;
		}
	}
	//物品列表
	public string ItemList
	{
		get 
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= (1 << 5);
				_ItemList=GetLuaTableString(_lt, "ItemList");
			}
			return _ItemList; 
		}
		set
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= (1 << 5);
			}
			_ItemList = value;
		}
	}
}
