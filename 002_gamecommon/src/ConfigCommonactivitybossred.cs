/*
 * Holds one row of a Lua config table for a timed activity: room count, level gate, several time
 * values in seconds, experience, score and reward tuning, plus a monster setting kept as text.
 * Each of the fifteen properties owns one bit of _mask0, from 0 for ID up to 14 for RandomRange. A
 * getter loads from _lt only while its bit is clear. Setters mark the bit too, so code that
 * overrides a value before first reading it keeps its own value.
 */
using UnityEngine;

public class ConfigCommonactivitybossred : ConfigBase
{
	/// <summary>
	/// With every property loaded or assigned, _mask0 equals 32767 (bits 0 to 14 set). An int
	/// leaves room for 17 more columns before its bits run out.
	/// </summary>
	private int _mask0;
	private int _RoomNum;
	private int _LvNeed;
	private int _EnterTime;
	private int _InterServiceLv;
	private int _ExpGap;
	private int _ExpDrop;
	private int _RiviveTime;
	private int _UpdateTime;
	private int _AttRewardNum;
	private string _MonsterConf;
	private int _KillScore;
	private int _RewRandomNum;
	private int _ActivityTime;
	private int _RandomRange;


	//ID
	public override int ID
	{
		get 
		{
			if ((_mask0 & (1 << 0)) == 0)
			{
				_mask0 |= (1 << 0);
				// ID overrides the base property but stores into the inherited _ID field, reading
				// the "ID" key from the inherited _lt table.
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
	public int RoomNum
	{
		get 
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= (1 << 1);
				_RoomNum=GetLuaTableValueTemplete<int>(_lt, "RoomNum");
			}
			return _RoomNum; 
		}
		set
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= (1 << 1);
			}
			_RoomNum = value;
		}
	}
	//等级需求
	public int LvNeed
	{
		get 
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= (1 << 2);
				_LvNeed=GetLuaTableValueTemplete<int>(_lt, "LvNeed");
			}
			return _LvNeed; 
		}
		set
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= (1 << 2);
			}
			_LvNeed = value;
		}
	}
	//进入时间限制(s）
	public int EnterTime
	{
		get 
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= (1 << 3);
				// Columns measured in seconds, such as this one, come back as plain ints; any
				// conversion to a time span is up to the caller.
				_EnterTime=GetLuaTableValueTemplete<int>(_lt, "EnterTime");
			}
			return _EnterTime; 
		}
		set
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= (1 << 3);
			}
			_EnterTime = value;
		}
	}
	//跨服战AI化临界等级
	public int InterServiceLv
	{
		get 
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= (1 << 4);
				_InterServiceLv=GetLuaTableValueTemplete<int>(_lt, "InterServiceLv");
			}
			return _InterServiceLv; 
		}
		set
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= (1 << 4);
			}
			_InterServiceLv = value;
		}
	}
	//获取经验间隔时间(s)
	public int ExpGap
	{
		get 
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= (1 << 5);
				_ExpGap=GetLuaTableValueTemplete<int>(_lt, "ExpGap");
			}
			return _ExpGap; 
		}
		set
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= (1 << 5);
			}
			_ExpGap = value;
		}
	}
	//获取经验上限(%)
	public int ExpDrop
	{
		get 
		{
			if ((_mask0 & (1 << 6)) == 0)
			{
				_mask0 |= (1 << 6);
				// ExpDrop is held as a whole-number percentage and is not divided by 100 here, so
				// a table value of 50 is returned as 50.
				_ExpDrop=GetLuaTableValueTemplete<int>(_lt, "ExpDrop");
			}
			return _ExpDrop; 
		}
		set
		{
			if ((_mask0 & (1 << 6)) == 0)
			{
				_mask0 |= (1 << 6);
			}
			_ExpDrop = value;
		}
	}
	//重生时间(s)
	public int RiviveTime
	{
		get 
		{
			if ((_mask0 & (1 << 7)) == 0)
			{
				_mask0 |= (1 << 7);
				_RiviveTime=GetLuaTableValueTemplete<int>(_lt, "RiviveTime");
			}
			return _RiviveTime; 
		}
		set
		{
			if ((_mask0 & (1 << 7)) == 0)
			{
				_mask0 |= (1 << 7);
			}
			_RiviveTime = value;
		}
	}
	//排行榜刷新时间(s)
	public int UpdateTime
	{
		get 
		{
			if ((_mask0 & (1 << 8)) == 0)
			{
				_mask0 |= (1 << 8);
				_UpdateTime=GetLuaTableValueTemplete<int>(_lt, "UpdateTime");
			}
			return _UpdateTime; 
		}
		set
		{
			if ((_mask0 & (1 << 8)) == 0)
			{
				_mask0 |= (1 << 8);
			}
			_UpdateTime = value;
		}
	}
	//属性奖励条目数
	public int AttRewardNum
	{
		get 
		{
			if ((_mask0 & (1 << 9)) == 0)
			{
				_mask0 |= (1 << 9);
				_AttRewardNum=GetLuaTableValueTemplete<int>(_lt, "AttRewardNum");
			}
			return _AttRewardNum; 
		}
		set
		{
			if ((_mask0 & (1 << 9)) == 0)
			{
				_mask0 |= (1 << 9);
			}
			_AttRewardNum = value;
		}
	}
	//怪物随机
	public string MonsterConf
	{
		get 
		{
			if ((_mask0 & (1 << 10)) == 0)
			{
				_mask0 |= (1 << 10);
				// MonsterConf is the only text column in this row, so it is read with
				// GetLuaTableString instead of the generic int reader.
				_MonsterConf=GetLuaTableString(_lt, "MonsterConf");
			}
			return _MonsterConf; 
		}
		set
		{
			if ((_mask0 & (1 << 10)) == 0)
			{
				_mask0 |= (1 << 10);
			}
			_MonsterConf = value;
		}
	}
	//击杀玩家 玩家积分加成倍率（%）
	public int KillScore
	{
		get 
		{
			if ((_mask0 & (1 << 11)) == 0)
			{
				_mask0 |= (1 << 11);
				// KillScore is also a percentage held as an int, for example 150 for a 1.5x bonus,
				// and callers must scale it themselves.
				_KillScore=GetLuaTableValueTemplete<int>(_lt, "KillScore");
			}
			return _KillScore; 
		}
		set
		{
			if ((_mask0 & (1 << 11)) == 0)
			{
				_mask0 |= (1 << 11);
			}
			_KillScore = value;
		}
	}
	//随机奖励道具增幅
	public int RewRandomNum
	{
		get 
		{
			if ((_mask0 & (1 << 12)) == 0)
			{
				_mask0 |= (1 << 12);
				_RewRandomNum=GetLuaTableValueTemplete<int>(_lt, "RewRandomNum");
			}
			return _RewRandomNum; 
		}
		set
		{
			if ((_mask0 & (1 << 12)) == 0)
			{
				_mask0 |= (1 << 12);
			}
			_RewRandomNum = value;
		}
	}
	//活动时间
	public int ActivityTime
	{
		get 
		{
			if ((_mask0 & (1 << 13)) == 0)
			{
				_mask0 |= (1 << 13);
				_ActivityTime=GetLuaTableValueTemplete<int>(_lt, "ActivityTime");
			}
			return _ActivityTime; 
		}
		set
		{
			if ((_mask0 & (1 << 13)) == 0)
			{
				_mask0 |= (1 << 13);
			}
			_ActivityTime = value;
		}
	}
	//奖励范围下限
	public int RandomRange
	{
		get 
		{
			if ((_mask0 & (1 << 14)) == 0)
			{
				_mask0 |= (1 << 14);
				// RandomRange uses the highest bit here, 1 << 14 = 16384; a new column would take
				// bit 15.
				_RandomRange=GetLuaTableValueTemplete<int>(_lt, "RandomRange");
			}
			return _RandomRange; 
		}
		set
		{
			if ((_mask0 & (1 << 14)) == 0)
			{
				_mask0 |= (1 << 14);
			}
			_RandomRange = value;
		}
	}
}
