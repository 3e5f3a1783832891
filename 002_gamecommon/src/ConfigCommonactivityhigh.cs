/*
 * Exposes one row of a Lua config table for an activity entry: activity id, level range,
 * description, a target condition, price, purchase count, a progress mode, icon data and the panel
 * to open. Twelve properties map to bits 0 to 11 of _mask0. Each getter reads its column from _lt
 * once and then returns the cached value. A setter marks the same bit, so writing a value before
 * the first read suppresses the table lookup for that column.
 */
using UnityEngine;

public class ConfigCommonactivityhigh : ConfigBase
{
	/// <summary>
	/// When every property is loaded or assigned, _mask0 is 4095, with bits 0 through 11 set.
	/// </summary>
	private int _mask0;


	//id
	private int _ActivityID;
	private int _lvstart;
	private int _lvend;
	private string _Desc;
	private string _TargetCondition;
	private int _Price;
	private int _Times;
	private int _Schedule;
	private string _Icon;
	private string _IconName;
	private string _defaultOprate;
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
	//功能描述
	public string Desc
	{
		get 
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= (1 << 4);
				_Desc=GetLuaTableString(_lt, "Desc");
			}
			return _Desc; 
		}
		set
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= (1 << 4);
			}
			_Desc = value;
		}
	}
	//限定活动条件
	public string TargetCondition
	{
		get 
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= (1 << 5);
				// TargetCondition is the raw string from the table; no parsing or validation
				// happens here.
				_TargetCondition=GetLuaTableString(_lt, "TargetCondition");
			}
			return _TargetCondition; 
		}
		set
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= (1 << 5);
			}
			_TargetCondition = value;
		}
	}
	//价格
	public int Price
	{
		get 
		{
			if ((_mask0 & (1 << 6)) == 0)
			{
				_mask0 |= (1 << 6);
				_Price=GetLuaTableValueTemplete<int>(_lt, "Price");
			}
			return _Price; 
		}
		set
		{
			if ((_mask0 & (1 << 6)) == 0)
			{
				_mask0 |= (1 << 6);
			}
			_Price = value;
		}
	}
	//购买次数
	public int Times
	{
		get 
		{
			if ((_mask0 & (1 << 7)) == 0)
			{
				_mask0 |= (1 << 7);
				// Times, like Price, is a plain int with no bounds applied.
				_Times=GetLuaTableValueTemplete<int>(_lt, "Times");
			}
			return _Times; 
		}
		set
		{
			if ((_mask0 & (1 << 7)) == 0)
			{
				_mask0 |= (1 << 7);
			}
			_Times = value;
		}
	}
	//进度（达成条件1为去进行条件、2为领取奖励）
	public int Schedule
	{
		get 
		{
			if ((_mask0 & (1 << 8)) == 0)
			{
				_mask0 |= (1 << 8);
				// Schedule is an int mode code. The note names 1 and 2, but nothing here rejects
				// other values.
				_Schedule=GetLuaTableValueTemplete<int>(_lt, "Schedule");
			}
			return _Schedule; 
		}
		set
		{
			if ((_mask0 & (1 << 8)) == 0)
			{
				_mask0 |= (1 << 8);
			}
			_Schedule = value;
		}
	}
	//图标
	public string Icon
	{
		get 
		{
			if ((_mask0 & (1 << 9)) == 0)
			{
				_mask0 |= (1 << 9);
				// Icon and IconName are separate string columns, on bits 9 and 10.
				_Icon=GetLuaTableString(_lt, "Icon");
			}
			return _Icon; 
		}
		set
		{
			if ((_mask0 & (1 << 9)) == 0)
			{
				_mask0 |= (1 << 9);
			}
			_Icon = value;
		}
	}
	//名称
	public string IconName
	{
		get 
		{
			if ((_mask0 & (1 << 10)) == 0)
			{
				_mask0 |= (1 << 10);
				_IconName=GetLuaTableString(_lt, "IconName");
			}
			return _IconName; 
		}
		set
		{
			if ((_mask0 & (1 << 10)) == 0)
			{
				_mask0 |= (1 << 10);
			}
			_IconName = value;
		}
	}
	//打开的面板
	public string defaultOprate
	{
		get 
		{
			if ((_mask0 & (1 << 11)) == 0)
			{
				_mask0 |= (1 << 11);
				// The lookup key is the literal "defaultOprate", so the table column must be
				// spelled exactly the same way.
				_defaultOprate=GetLuaTableString(_lt, "defaultOprate");
			}
			return _defaultOprate; 
		}
		set
		{
			if ((_mask0 & (1 << 11)) == 0)
			{
				_mask0 |= (1 << 11);
			}
			_defaultOprate = value;
		}
	}
}
