/*
 * Holds one row of a Lua-backed config table as typed properties. Each getter reads its own key
 * from the inherited table reference _lt on first access, stores the result in a private field,
 * and returns that field from then on. _mask0 is the state the properties share: it records which
 * fields are already loaded. A setter marks its field as loaded too, so a value written before the
 * first read is never replaced by the table's value.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ConfigTrumpchanger : ConfigBase
{
	/// <summary>
	/// One bit per property, in declaration order: 0x1 ID, 0x2 ChangerId, 0x4 TrumpId, 0x8 Level,
	/// 0x10 NeedLevel, 0x20 ItemCost, 0x40 AttrList. Reading only ID and Level leaves it at 0x9.
	/// </summary>
	private int _mask0;
	private System.Int32 _ChangerId;
	private System.Int32 _TrumpId;
	private System.Int32 _Level;
	private System.Int32 _NeedLevel;
	private System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> _ItemCost;
	private System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> _AttrList;
	/// <summary>
	/// Overrides the base ID so it loads from the "ID" key into the inherited _ID field, in the
	/// same lazy way as the other values.
	/// </summary>
	public override int ID
	{
		get
		{
			if((_mask0 & 0x1) == 0)
	    	{
		       	// Incrementing is the same as setting bit 0x1 only because the test above has just
		       	// shown that bit is clear; without that test a second increment would carry into
		       	// bit 0x2.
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

	public System.Int32 ChangerId
	{
		get
		{
			if((_mask0 & 0x2) == 0)
	    	{
		       	_mask0 += 2;
				_ChangerId = this.GetLuaTableValueTemplete<System.Int32>(_lt, "ChangerId");
			}
            return _ChangerId;
		}
		set
		{
			if((_mask0 & 0x2) == 0)
	    		_mask0 += 2;

            _ChangerId = value;
		}
	}

	public System.Int32 TrumpId
	{
		get
		{
			if((_mask0 & 0x4) == 0)
	    	{
		       	_mask0 += 4;
				_TrumpId = this.GetLuaTableValueTemplete<System.Int32>(_lt, "TrumpId");
			}
            return _TrumpId;
		}
		set
		{
			if((_mask0 & 0x4) == 0)
	    		_mask0 += 4;

            _TrumpId = value;
		}
	}

	public System.Int32 Level
	{
		get
		{
			if((_mask0 & 0x8) == 0)
	    	{
		       	_mask0 += 8;
				_Level = this.GetLuaTableValueTemplete<System.Int32>(_lt, "Level");
			}
            return _Level;
		}
		set
		{
			if((_mask0 & 0x8) == 0)
	    		_mask0 += 8;

            _Level = value;
		}
	}

	public System.Int32 NeedLevel
	{
		get
		{
			if((_mask0 & 0x10) == 0)
	    	{
		       	_mask0 += 16;
				_NeedLevel = this.GetLuaTableValueTemplete<System.Int32>(_lt, "NeedLevel");
			}
            return _NeedLevel;
		}
		set
		{
			if((_mask0 & 0x10) == 0)
	    		_mask0 += 16;

            _NeedLevel = value;
		}
	}

	public System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> ItemCost
	{
		get
		{
			if((_mask0 & 0x20) == 0)
	    	{
		       	_mask0 += 32;
				// The list is cached, so later reads return this same instance, and any change a
				// caller makes to it is seen by every other reader of this row.
				_ItemCost = this.GetLuaTable2DListTemplete<System.Int32>(_lt, "ItemCost");
			}
            return _ItemCost;
		}
		set
		{
			if((_mask0 & 0x20) == 0)
	    		_mask0 += 32;

            _ItemCost = value;
		}
	}

	public System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> AttrList
	{
		get
		{
			if((_mask0 & 0x40) == 0)
	    	{
		       	_mask0 += 64;
				_AttrList = this.GetLuaTable2DListTemplete<System.Int32>(_lt, "AttrList");
			}
            return _AttrList;
		}
		set
		{
			if((_mask0 & 0x40) == 0)
	    		_mask0 += 64;

            _AttrList = value;
		}
	}

}
