/*
 * Describes one row of a Lua config table for a capsule activity reward: activity id, level
 * window, a price and a nested item list. Properties load lazily through bits 0 to 5 of _mask0 and
 * are cached after the first read from _lt. System.Collections.Generic is imported for the
 * List<List<int>> column.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConfigCommonactivitycapsulereward : ConfigBase
{
	private int _mask0;


	//id
	private int _ActivityID;
	private int _lvstart;
	private int _lvend;
	private int _Price;
	private List<List<int>> _ItemList;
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
	//活动id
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
	//开放最低等级
	public int lvstart
	{
		get 
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= (1 << 2);
				_lvstart=GetLuaTableValueTemplete<int>(_lt, "lvstart");
			}
			return _lvstart; 
		}
		set
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= (1 << 2);
			}
			_lvstart = value;
		}
	}
	//开放最高等级
	public int lvend
	{
		get 
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= (1 << 3);
				_lvend=GetLuaTableValueTemplete<int>(_lt, "lvend");
			}
			return _lvend; 
		}
		set
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= (1 << 3);
			}
			_lvend = value;
		}
	}
	//消耗道具
	public int Price
	{
		get 
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= (1 << 4);
				_Price=GetLuaTableValueTemplete<int>(_lt, "Price");
			}
			return _Price; 
		}
		set
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= (1 << 4);
			}
			_Price = value;
		}
	}
	//活动物品列表
	public List<List<int>> ItemList
	{
		get 
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= (1 << 5);
				// ItemList is read as a two-level int list. The getter returns the cached field
				// itself, so every caller gets the same list object and sees changes made through
				// it by other callers.
				_ItemList=GetLuaTable2DListTemplete<int>(_lt, "ItemList");
			}
			return _ItemList; 
		}
		set
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= (1 << 5);
			}
			// Assigning null still sets bit 5, so later reads return null instead of reloading
			// from the table.
			_ItemList = value;
		}
	}
}
