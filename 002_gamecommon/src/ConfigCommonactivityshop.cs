/*
 * Reads one row of a Lua config table with five int columns: ID, ActivityID, lvstart, lvend and
 * Shopid. Each is fetched from _lt by GetLuaTableValueTemplete<int> on first get and then cached.
 * Bits 1 through 16 of _mask0 record which columns have been loaded or assigned.
 */
using UnityEngine;

public class ConfigCommonactivityshop : ConfigBase 
{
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

	private int _Shopid;
	public int Shopid
	{
		get
		{
			if ((_mask0 & 16) == 0)
			{
				_mask0 += 16;
				_Shopid = this.GetLuaTableValueTemplete<int>(_lt, "Shopid");
			}
			return _Shopid;
		}
		
		set
		{
			// Setting Shopid before reading it sets bit 16, so the table's Shopid is then never
			// fetched for this row.
			if ((_mask0 & 16) == 0)
			{
				_mask0 += 16;
			}
			_Shopid = value;
		}
	}
}
