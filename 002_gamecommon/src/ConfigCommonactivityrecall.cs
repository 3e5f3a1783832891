/*
 * Lazily loads one row of a Lua config table: ints ID, ActivityID, lvstart, lvend and Times, and
 * strings Desc, TargetCondition, alone_reward and together_reward. Each getter asks _lt for its
 * column only while its bit in _mask0 is clear, then stores the result and sets the bit, so the
 * table is read once per column. Setters store their value and set the same bit, which also
 * prevents a later load.
 */
using UnityEngine;

public class ConfigCommonactivityrecall : ConfigBase 
{
	/// <summary>
	/// Uses nine bits, 1 through 256 in declaration order; a fresh instance has none set.
	/// </summary>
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

	private int _ActivityID;
	public int ActivityID
	{
		get
		{
			if ((_mask0 & 2) == 0)
			{
				_mask0 += 2;
				_ActivityID = this.GetLuaTableValueTemplete<int>(_lt, "ActivityID");
			}
			return _ActivityID;
		}
		
		set
		{
			if ((_mask0 & 2) == 0)
			{
				_mask0 += 2;
			}
			_ActivityID = value;
		}
	}

	private int _lvstart;
	public int lvstart
	{
		get
		{
			if ((_mask0 & 4) == 0)
			{
				_mask0 += 4;
				_lvstart = this.GetLuaTableValueTemplete<int>(_lt, "lvstart");
			}
			return _lvstart;
		}
		
		set
		{
			if ((_mask0 & 4) == 0)
			{
				_mask0 += 4;
			}
			_lvstart = value;
		}
	}

	private int _lvend;
	public int lvend
	{
		get
		{
			if ((_mask0 & 8) == 0)
			{
				_mask0 += 8;
				_lvend = this.GetLuaTableValueTemplete<int>(_lt, "lvend");
			}
			return _lvend;
		}
		
		set
		{
			if ((_mask0 & 8) == 0)
			{
				_mask0 += 8;
			}
			_lvend = value;
		}
	}

	private string _Desc;
	public string Desc
	{
		get
		{
			if ((_mask0 & 16) == 0)
			{
				_mask0 += 16;
				_Desc = GetLuaTableString(_lt, "Desc");
			}
			return _Desc;
		}
		
		set
		{
			if ((_mask0 & 16) == 0)
			{
				_mask0 += 16;
			}
			_Desc = value;
		}
	}

	private string _TargetCondition;
	public string TargetCondition
	{
		get
		{
			if ((_mask0 & 32) == 0)
			{
				_mask0 += 32;
				// TargetCondition is kept as the string returned by GetLuaTableString; this class
				// does not interpret it.
				_TargetCondition = GetLuaTableString(_lt, "TargetCondition");
			}
			return _TargetCondition;
		}
		
		set
		{
			if ((_mask0 & 32) == 0)
			{
				_mask0 += 32;
			}
			_TargetCondition = value;
		}
	}

	private int _Times;
	public int Times
	{
		get
		{
			if ((_mask0 & 64) == 0)
			{
				_mask0 += 64;
				_Times = this.GetLuaTableValueTemplete<int>(_lt, "Times");
			}
			return _Times;
		}
		
		set
		{
			if ((_mask0 & 64) == 0)
			{
				_mask0 += 64;
			}
			_Times = value;
		}
	}

	private string _alone_reward;
	public string alone_reward
	{
		get
		{
			if ((_mask0 & 128) == 0)
			{
				_mask0 += 128;
				// alone_reward and together_reward are separate columns with separate bits, 128
				// and 256, so loading one never loads the other.
				_alone_reward = GetLuaTableString(_lt, "alone_reward");
			}
			return _alone_reward;
		}
		
		set
		{
			// Assigning before any read sets bit 128 without fetching, so the table's alone_reward
			// is never used for this instance.
			if ((_mask0 & 128) == 0)
			{
				_mask0 += 128;
			}
			_alone_reward = value;
		}
	}

	private string _together_reward;
	public string together_reward
	{
		get
		{
			if ((_mask0 & 256) == 0)
			{
				_mask0 += 256;
				_together_reward = GetLuaTableString(_lt, "together_reward");
			}
			return _together_reward;
		}
		
		set
		{
			if ((_mask0 & 256) == 0)
			{
				_mask0 += 256;
			}
			_together_reward = value;
		}
	}
}
