/*
 * Maps one row of a Lua config table for a draw activity: activity id, an opening level range,
 * personal and server-wide purchase limits, and three text columns for exchange items, needed
 * items and a picture key. Nine properties use bits 0 to 8 of _mask0 to track which columns are
 * loaded or assigned. Each reads from _lt only on first access and is cached after that.
 */
using UnityEngine;

public class ConfigCommonactivitydraw : ConfigBase
{
	/// <summary>
	/// Bit 8, used by Picture, is the highest one set here, so a fully loaded row has _mask0 equal
	/// to 511.
	/// </summary>
	private int _mask0;


	//id
	private int _ActivityID;
	private int _lvstart;
	private int _lvend;
	private int _PerLimit;
	private int _WorldLimit;
	private string _ExchangeList;
	private string _NeedItemList;
	private string _Picture;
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
	//个人限购
	public int PerLimit
	{
		get 
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= (1 << 4);
				// PerLimit and WorldLimit are plain ints with no clamping, so zero or negative
				// values from the table are returned as they are.
				_PerLimit=GetLuaTableValueTemplete<int>(_lt, "PerLimit");
			}
			return _PerLimit; 
		}
		set
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= (1 << 4);
			}
			_PerLimit = value;
		}
	}
	//全服限购
	public int WorldLimit
	{
		get 
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= (1 << 5);
				_WorldLimit=GetLuaTableValueTemplete<int>(_lt, "WorldLimit");
			}
			return _WorldLimit; 
		}
		set
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= (1 << 5);
			}
			_WorldLimit = value;
		}
	}
	//  兑换物品ID 1~3
	public string ExchangeList
	{
		get 
		{
			if ((_mask0 & (1 << 6)) == 0)
			{
				_mask0 |= (1 << 6);
				// ExchangeList and NeedItemList are kept as unparsed strings, and the 1~3 note is
				// not enforced by this class.
				_ExchangeList=GetLuaTableString(_lt, "ExchangeList");
			}
			return _ExchangeList; 
		}
		set
		{
			if ((_mask0 & (1 << 6)) == 0)
			{
				_mask0 |= (1 << 6);
			}
			_ExchangeList = value;
		}
	}
	//需求物品列表
	public string NeedItemList
	{
		get 
		{
			if ((_mask0 & (1 << 7)) == 0)
			{
				_mask0 |= (1 << 7);
				_NeedItemList=GetLuaTableString(_lt, "NeedItemList");
			}
			return _NeedItemList; 
		}
		set
		{
			if ((_mask0 & (1 << 7)) == 0)
			{
				_mask0 |= (1 << 7);
			}
			_NeedItemList = value;
		}
	}
	//抽奖图ID
	public string Picture
	{
		get 
		{
			if ((_mask0 & (1 << 8)) == 0)
			{
				_mask0 |= (1 << 8);
				// Picture is a string here even though it names an ID, so callers matching it
				// against other tables compare text, not numbers.
				_Picture=GetLuaTableString(_lt, "Picture");
			}
			return _Picture; 
		}
		set
		{
			if ((_mask0 & (1 << 8)) == 0)
			{
				_mask0 |= (1 << 8);
			}
			_Picture = value;
		}
	}
}
