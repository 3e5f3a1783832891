/*
 * Gives typed, lazily loaded access to one Lua config row with eleven fields. On the first read of
 * a property, its bit in _mask0 is checked and set, and then the matching key is fetched from the
 * inherited _lt into a private field. Later reads return that field directly. A setter stores its
 * value and sets the same bit, which stops any later table lookup for that key. The row mixes
 * strings, integers, one float and two nested integer lists.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ConfigVeins : ConfigBase
{
	/// <summary>
	/// Bits 0x1 through 0x400 follow declaration order, from ID up to NextId. Once every property
	/// has been read or set, the value is 0x7FF (2047).
	/// </summary>
	private int _mask0;
	private System.String _Name;
	private System.Int32 _Section;
	private System.Int32 _Rank;
	private System.Int32 _Level;
	private System.Int32 _Cost;
	private System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> _AttributeList;
	private System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> _LevelAttriList;
	private System.Int32 _Stage;
	/// <summary>
	/// This is the only float field in the row; it is read with the Single type argument rather
	/// than Int32.
	/// </summary>
	private System.Single _LevelRate;
	private System.Int32 _NextId;
	public override int ID
	{
		get
		{
			if((_mask0 & 0x1) == 0)
	    	{
		       	// The bit is set before the lookup runs. If the lookup throws, later reads return
		       	// the field's default value and do not try again.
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
			if((_mask0 & 0x2) == 0)
	    		_mask0 += 2;

            _Name = value;
		}
	}

	public System.Int32 Section
	{
		get
		{
			if((_mask0 & 0x4) == 0)
	    	{
		       	_mask0 += 4;
				_Section = this.GetLuaTableValueTemplete<System.Int32>(_lt, "Section");
			}
            return _Section;
		}
		set
		{
			if((_mask0 & 0x4) == 0)
	    		_mask0 += 4;

            _Section = value;
		}
	}

	public System.Int32 Rank
	{
		get
		{
			if((_mask0 & 0x8) == 0)
	    	{
		       	_mask0 += 8;
				_Rank = this.GetLuaTableValueTemplete<System.Int32>(_lt, "Rank");
			}
            return _Rank;
		}
		set
		{
			if((_mask0 & 0x8) == 0)
	    		_mask0 += 8;

            _Rank = value;
		}
	}

	public System.Int32 Level
	{
		get
		{
			if((_mask0 & 0x10) == 0)
	    	{
		       	_mask0 += 16;
				_Level = this.GetLuaTableValueTemplete<System.Int32>(_lt, "Level");
			}
            return _Level;
		}
		set
		{
			if((_mask0 & 0x10) == 0)
	    		_mask0 += 16;

            _Level = value;
		}
	}

	public System.Int32 Cost
	{
		get
		{
			if((_mask0 & 0x20) == 0)
	    	{
		       	_mask0 += 32;
				_Cost = this.GetLuaTableValueTemplete<System.Int32>(_lt, "Cost");
			}
            return _Cost;
		}
		set
		{
			if((_mask0 & 0x20) == 0)
	    		_mask0 += 32;

            _Cost = value;
		}
	}

	public System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> AttributeList
	{
		get
		{
			if((_mask0 & 0x40) == 0)
	    	{
		       	_mask0 += 64;
				// Both 2D lists are cached by reference. Later reads return the same list object,
				// so a caller that edits it changes the row for everyone.
				_AttributeList = this.GetLuaTable2DListTemplete<System.Int32>(_lt, "AttributeList");
			}
            return _AttributeList;
		}
		set
		{
			if((_mask0 & 0x40) == 0)
	    		_mask0 += 64;

            _AttributeList = value;
		}
	}

	public System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> LevelAttriList
	{
		get
		{
			if((_mask0 & 0x80) == 0)
	    	{
		       	_mask0 += 128;
				_LevelAttriList = this.GetLuaTable2DListTemplete<System.Int32>(_lt, "LevelAttriList");
			}
            return _LevelAttriList;
		}
		set
		{
			if((_mask0 & 0x80) == 0)
	    		_mask0 += 128;

            _LevelAttriList = value;
		}
	}

	public System.Int32 Stage
	{
		get
		{
			if((_mask0 & 0x100) == 0)
	    	{
		       	// The added amount must equal the tested mask, here 256 == 0x100. A mismatch would
		       	// set the wrong bit and corrupt the loaded state of another property.
		       	_mask0 += 256;
				_Stage = this.GetLuaTableValueTemplete<System.Int32>(_lt, "Stage");
			}
            return _Stage;
		}
		set
		{
			if((_mask0 & 0x100) == 0)
	    		_mask0 += 256;

            _Stage = value;
		}
	}

	public System.Single LevelRate
	{
		get
		{
			if((_mask0 & 0x200) == 0)
	    	{
		       	_mask0 += 512;
				// The key is read as a Single, so the table entry is expected to hold a number,
				// which may be fractional.
				_LevelRate = this.GetLuaTableValueTemplete<System.Single>(_lt, "LevelRate");
			}
            return _LevelRate;
		}
		set
		{
			if((_mask0 & 0x200) == 0)
	    		_mask0 += 512;

            _LevelRate = value;
		}
	}

	public System.Int32 NextId
	{
		get
		{
			if((_mask0 & 0x400) == 0)
	    	{
		       	_mask0 += 1024;
				_NextId = this.GetLuaTableValueTemplete<System.Int32>(_lt, "NextId");
			}
            return _NextId;
		}
		set
		{
			if((_mask0 & 0x400) == 0)
	    		_mask0 += 1024;

            _NextId = value;
		}
	}

}
