/*
 * Exposes one row of a Lua-backed config table for a boss activity as typed properties, and reads
 * each column only when it is first needed. Every getter checks its own bit in _mask0. On the
 * first read it sets that bit and pulls the column from _lt by its key; later reads return the
 * cached field. A setter also sets the bit, so a later table read never overwrites an assigned
 * value.
 */
using UnityEngine;

public class ConfigCommonactivityboss : ConfigBase
{
	/// <summary>
	/// Bit n marks property n as loaded or assigned, from ID at bit 0 up to reward at bit 5. A
	/// value of 5 (binary 101) means ID and monster_id are cached and the other four still need a
	/// read from _lt.
	/// </summary>
	private int _mask0;


	//ID
	private int _activity_id;
	private int _monster_id;
	private string _monster_coordinate;
	private int _integral;
	private int _reward;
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
	//怪物ID
	public int monster_id
	{
		get 
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= (1 << 2);
				_monster_id=GetLuaTableValueTemplete<int>(_lt, "monster_id");
			}
			return _monster_id; 
		}
		set
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= (1 << 2);
			}
			_monster_id = value;
		}
	}
	//怪物坐标
	public string monster_coordinate
	{
		get 
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= (1 << 3);
				_monster_coordinate=GetLuaTableString(_lt, "monster_coordinate");
			}
			return _monster_coordinate; 
		}
		set
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= (1 << 3);
			}
			_monster_coordinate = value;
		}
	}
	//杀死后积分
	public int integral
	{
		get 
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= (1 << 4);
				_integral=GetLuaTableValueTemplete<int>(_lt, "integral");
			}
			return _integral; 
		}
		set
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= (1 << 4);
			}
			_integral = value;
		}
	}
	//杀死Boss获得奖励
	public int reward
	{
		get 
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= (1 << 5);
				_reward=GetLuaTableValueTemplete<int>(_lt, "reward");
			}
			return _reward; 
		}
		set
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= (1 << 5);
			}
			_reward = value;
		}
	}
}
