/*
 * Represents one reward row for a boss activity in a Lua config table: the activity, a type code,
 * the reward id, a level range, a boss flag and a display string. Eight properties share bits 0 to
 * 7 of _mask0. Each loads its column from _lt on first read and caches it. Setters also mark the
 * bit, so table data cannot replace an assigned value.
 */
using UnityEngine;

public class ConfigCommonactivitybossreward : ConfigBase
{
	private int _mask0;


	//ID
	private int _activity_id;
	private int _type;
	private int _reward_id;
	private int _lv_min;
	private int _lv_max;
	private int _if_boss;
	private string _drop_show;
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
	public int activity_id
	{
		get 
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= (1 << 1);
				_activity_id=GetLuaTableValueTemplete<int>(_lt, "activity_id");
			}
			return _activity_id; 
		}
		set
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= (1 << 1);
			}
			_activity_id = value;
		}
	}
	//类型，1 排名 2 个人积分
	public int type
	{
		get 
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= (1 << 2);
				// type is a bare int code. The values named in the note above are not checked
				// here, so any other number from the table passes through unchanged.
				_type=GetLuaTableValueTemplete<int>(_lt, "type");
			}
			return _type; 
		}
		set
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= (1 << 2);
			}
			_type = value;
		}
	}
	//奖励ID
	public int reward_id
	{
		get 
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= (1 << 3);
				_reward_id=GetLuaTableValueTemplete<int>(_lt, "reward_id");
			}
			return _reward_id; 
		}
		set
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= (1 << 3);
			}
			_reward_id = value;
		}
	}
	//等级下限
	public int lv_min
	{
		get 
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= (1 << 4);
				_lv_min=GetLuaTableValueTemplete<int>(_lt, "lv_min");
			}
			return _lv_min; 
		}
		set
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= (1 << 4);
			}
			_lv_min = value;
		}
	}
	//等级上限
	public int lv_max
	{
		get 
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= (1 << 5);
				_lv_max=GetLuaTableValueTemplete<int>(_lt, "lv_max");
			}
			return _lv_max; 
		}
		set
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= (1 << 5);
			}
			_lv_max = value;
		}
	}
	//是否Boss
	public int if_boss
	{
		get 
		{
			if ((_mask0 & (1 << 6)) == 0)
			{
				_mask0 |= (1 << 6);
				// if_boss is kept as an int rather than a bool, so callers test it against a
				// number.
				_if_boss=GetLuaTableValueTemplete<int>(_lt, "if_boss");
			}
			return _if_boss; 
		}
		set
		{
			if ((_mask0 & (1 << 6)) == 0)
			{
				_mask0 |= (1 << 6);
			}
			_if_boss = value;
		}
	}
	//奖励列表
	public string drop_show
	{
		get 
		{
			if ((_mask0 & (1 << 7)) == 0)
			{
				_mask0 |= (1 << 7);
				// drop_show is the only string column and uses bit 7, the last bit this class
				// assigns.
				_drop_show=GetLuaTableString(_lt, "drop_show");
			}
			return _drop_show; 
		}
		set
		{
			if ((_mask0 & (1 << 7)) == 0)
			{
				_mask0 |= (1 << 7);
			}
			_drop_show = value;
		}
	}
}
