/*
 * Reads the fields of one Lua config row lazily and caches them on the instance. Each property has
 * its own bit in _mask0. The getter fetches its key from the inherited _lt only while that bit is
 * clear, sets the bit, and from then on returns the stored field. The setters set the same bit, so
 * a value assigned in code overrides the table entry for the rest of the object's life. Name and
 * Desc go through the string helper; every other field is read as an Int32.
 */
using UnityEngine;
using System;

public class ConfigVigorachieveconfig : ConfigBase
{
	/// <summary>
	/// Twelve bits are in use, 0x1 (ID) through 0x800 (VipBuyTimesId), in declaration order. After
	/// Times and Vigor are read, it is 0x4 + 0x8 = 0xC.
	/// </summary>
	private int _mask0;
	private System.String _Name;
	private System.Int32 _Times;
	private System.Int32 _Vigor;
	private System.Int32 _DailyActivityValue;
	private System.Int32 _PerGardenerPoint;
	private System.Int32 _DailyGardenerPointLimit;
	private System.String _Desc;
	private System.Int32 _ActivityId;
	private System.Int32 _IsShow;
	private System.Int32 _VigorType;
	private System.Int32 _VipBuyTimesId;
	public override int ID
	{
		get
		{
			if((_mask0 & 0x1) == 0)
	    	{
		       	_mask0++;
				// Fills the inherited _ID from the "ID" key; the base class's field is shared with
				// ID here.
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

	public System.String Name
	{
		get
		{
			if((_mask0 & 0x2) == 0)
	    	{
		       	_mask0 += 2;
				_Name = this.GetLuaTableString(_lt, "Name");
			}
            return _Name;
		}
		set
		{
			// The bit is set before storing, so that a later get does not overwrite the assigned
			// name with the table's string.
			if((_mask0 & 0x2) == 0)
	    		_mask0 += 2;

            _Name = value;
		}
	}

	public System.Int32 Times
	{
		get
		{
			if((_mask0 & 0x4) == 0)
	    	{
		       	_mask0 += 4;
				_Times = this.GetLuaTableValueTemplete<System.Int32>(_lt, "Times");
			}
            return _Times;
		}
		set
		{
			if((_mask0 & 0x4) == 0)
	    		_mask0 += 4;

            _Times = value;
		}
	}

	public System.Int32 Vigor
	{
		get
		{
			if((_mask0 & 0x8) == 0)
	    	{
		       	_mask0 += 8;
				_Vigor = this.GetLuaTableValueTemplete<System.Int32>(_lt, "Vigor");
			}
            return _Vigor;
		}
		set
		{
			if((_mask0 & 0x8) == 0)
	    		_mask0 += 8;

            _Vigor = value;
		}
	}

	public System.Int32 DailyActivityValue
	{
		get
		{
			if((_mask0 & 0x10) == 0)
	    	{
		       	_mask0 += 16;
				_DailyActivityValue = this.GetLuaTableValueTemplete<System.Int32>(_lt, "DailyActivityValue");
			}
            return _DailyActivityValue;
		}
		set
		{
			if((_mask0 & 0x10) == 0)
	    		_mask0 += 16;

            _DailyActivityValue = value;
		}
	}

	public System.Int32 PerGardenerPoint
	{
		get
		{
			if((_mask0 & 0x20) == 0)
	    	{
		       	_mask0 += 32;
				_PerGardenerPoint = this.GetLuaTableValueTemplete<System.Int32>(_lt, "PerGardenerPoint");
			}
            return _PerGardenerPoint;
		}
		set
		{
			if((_mask0 & 0x20) == 0)
	    		_mask0 += 32;

            _PerGardenerPoint = value;
		}
	}

	public System.Int32 DailyGardenerPointLimit
	{
		get
		{
			// Bit 0x40 belongs to this property alone. Reusing it elsewhere would make one getter
			// skip its lookup and return an unloaded default.
			if((_mask0 & 0x40) == 0)
	    	{
		       	_mask0 += 64;
				_DailyGardenerPointLimit = this.GetLuaTableValueTemplete<System.Int32>(_lt, "DailyGardenerPointLimit");
			}
            return _DailyGardenerPointLimit;
		}
		set
		{
			if((_mask0 & 0x40) == 0)
	    		_mask0 += 64;

            _DailyGardenerPointLimit = value;
		}
	}

	public System.String Desc
	{
		get
		{
			if((_mask0 & 0x80) == 0)
	    	{
		       	_mask0 += 128;
				_Desc = this.GetLuaTableString(_lt, "Desc");
			}
            return _Desc;
		}
		set
		{
			if((_mask0 & 0x80) == 0)
	    		_mask0 += 128;

            _Desc = value;
		}
	}

	public System.Int32 ActivityId
	{
		get
		{
			if((_mask0 & 0x100) == 0)
	    	{
		       	_mask0 += 256;
				_ActivityId = this.GetLuaTableValueTemplete<System.Int32>(_lt, "ActivityId");
			}
            return _ActivityId;
		}
		set
		{
			if((_mask0 & 0x100) == 0)
	    		_mask0 += 256;

            _ActivityId = value;
		}
	}

	public System.Int32 IsShow
	{
		get
		{
			if((_mask0 & 0x200) == 0)
	    	{
		       	_mask0 += 512;
				// The value is kept as an Int32 flag as read; callers interpret it themselves.
				_IsShow = this.GetLuaTableValueTemplete<System.Int32>(_lt, "IsShow");
			}
            return _IsShow;
		}
		set
		{
			if((_mask0 & 0x200) == 0)
	    		_mask0 += 512;

            _IsShow = value;
		}
	}

	public System.Int32 VigorType
	{
		get
		{
			if((_mask0 & 0x400) == 0)
	    	{
		       	_mask0 += 1024;
				_VigorType = this.GetLuaTableValueTemplete<System.Int32>(_lt, "VigorType");
			}
            return _VigorType;
		}
		set
		{
			if((_mask0 & 0x400) == 0)
	    		_mask0 += 1024;

            _VigorType = value;
		}
	}

	public System.Int32 VipBuyTimesId
	{
		get
		{
			if((_mask0 & 0x800) == 0)
	    	{
		       	// This is the highest bit used, 0x800 == 2048. The tested hex mask and the added
		       	// decimal amount have to name the same bit.
		       	_mask0 += 2048;
				_VipBuyTimesId = this.GetLuaTableValueTemplete<System.Int32>(_lt, "VipBuyTimesId");
			}
            return _VipBuyTimesId;
		}
		set
		{
			if((_mask0 & 0x800) == 0)
	    		_mask0 += 2048;

            // Assigning here permanently hides the table value for this key on this instance.
            _VipBuyTimesId = value;
		}
	}

}
