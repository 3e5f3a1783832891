/*
 * Lazily exposes one Lua config row holding two integers and two nested integer lists. Each getter
 * tests its bit in _mask0, reads its key from the inherited _lt the first time, and then returns
 * the cached field. Setters mark the bit so assigned values stick.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ConfigVipbuytimes : ConfigBase
{
	/// <summary>
	/// Bits 0x1 ID, 0x2 DailyActivitiesId, 0x4 MoneyType, 0x8 VIPBuyTimes, 0x10 Cost; all five set
	/// gives 0x1F.
	/// </summary>
	private int _mask0;
	private System.Int32 _DailyActivitiesId;
	private System.Int32 _MoneyType;
	private System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> _VIPBuyTimes;
	private System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> _Cost;
	public override int ID
	{
		get
		{
			if((_mask0 & 0x1) == 0)
	    	{
		       	_mask0++;
				_ID = this.GetLuaTableValueTemplete<System.Int32>(_lt, "ID");
			}
            return _ID;
		}
		set
		{
			if((_mask0 & 0x1) == 0)
	    		_mask0++;

            _ID = value;
		}
	}

	public System.Int32 DailyActivitiesId
	{
		get
		{
			if((_mask0 & 0x2) == 0)
	    	{
		       	_mask0 += 2;
				_DailyActivitiesId = this.GetLuaTableValueTemplete<System.Int32>(_lt, "DailyActivitiesId");
			}
            return _DailyActivitiesId;
		}
		set
		{
			if((_mask0 & 0x2) == 0)
	    		_mask0 += 2;

            _DailyActivitiesId = value;
		}
	}

	public System.Int32 MoneyType
	{
		get
		{
			if((_mask0 & 0x4) == 0)
	    	{
		       	_mask0 += 4;
				_MoneyType = this.GetLuaTableValueTemplete<System.Int32>(_lt, "MoneyType");
			}
            return _MoneyType;
		}
		set
		{
			if((_mask0 & 0x4) == 0)
	    		_mask0 += 4;

            _MoneyType = value;
		}
	}

	public System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> VIPBuyTimes
	{
		get
		{
			if((_mask0 & 0x8) == 0)
	    	{
		       	_mask0 += 8;
				// The table entry is turned into a list of integer lists by
				// GetLuaTable2DListTemplete. The resulting instance is cached and shared with
				// every caller.
				_VIPBuyTimes = this.GetLuaTable2DListTemplete<System.Int32>(_lt, "VIPBuyTimes");
			}
            return _VIPBuyTimes;
		}
		set
		{
			if((_mask0 & 0x8) == 0)
	    		_mask0 += 8;

            _VIPBuyTimes = value;
		}
	}

	public System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> Cost
	{
		get
		{
			if((_mask0 & 0x10) == 0)
	    	{
		       	_mask0 += 16;
				_Cost = this.GetLuaTable2DListTemplete<System.Int32>(_lt, "Cost");
			}
            return _Cost;
		}
		set
		{
			// Sets the loaded bit so that an assigned list is never replaced by the table's list
			// on a later get.
			if((_mask0 & 0x10) == 0)
	    		_mask0 += 16;

            _Cost = value;
		}
	}

}
