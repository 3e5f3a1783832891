/*
 * Reads one row of a Lua config table for an exchange activity: activity id, opening level range,
 * an exchange count and two text lists for offered and required items. Each of the seven
 * properties caches its column after the first read from _lt, tracked by bits 0 to 6 of _mask0.
 * Setters mark the bit as well, so an assigned value sticks.
 */
using UnityEngine;

public class ConfigCommonactivityexchange : ConfigBase
{
	private int _mask0;


	//id
	private int _ActivityID;
	private int _lvstart;
	private int _lvend;
	private int _Exchangeid;
	private string _ExchangeList;
	private string _NeedItemList;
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
	//兑换ID个数
	public int Exchangeid
	{
		get 
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= (1 << 4);
				// Exchangeid is read as a single int. Nothing in this class compares it with the
				// contents of ExchangeList.
				_Exchangeid=GetLuaTableValueTemplete<int>(_lt, "Exchangeid");
			}
			return _Exchangeid; 
		}
		set
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= (1 << 4);
			}
			_Exchangeid = value;
		}
	}
	//  兑换物品ID 1~3
	public string ExchangeList
	{
		get 
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= (1 << 5);
				// The item lists come back as the table's raw strings, and nothing here splits
				// them into item ids.
				_ExchangeList=GetLuaTableString(_lt, "ExchangeList");
			}
			return _ExchangeList; 
		}
		set
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= (1 << 5);
			}
			_ExchangeList = value;
		}
	}
	//需求物品列表
	public string NeedItemList
	{
		get 
		{
			if ((_mask0 & (1 << 6)) == 0)
			{
				_mask0 |= (1 << 6);
				_NeedItemList=GetLuaTableString(_lt, "NeedItemList");
			}
			return _NeedItemList; 
		}
		set
		{
			if ((_mask0 & (1 << 6)) == 0)
			{
				_mask0 |= (1 << 6);
			}
			_NeedItemList = value;
		}
	}
}
