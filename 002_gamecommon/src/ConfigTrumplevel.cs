/*
 * Wraps one Lua config row whose values are loaded on demand. Each property tests its bit in
 * _mask0, reads its key from _lt through a typed helper the first time, and afterwards returns the
 * cached field. Integers, a nested integer list and two strings are read this way. Writing through
 * a setter marks the field as loaded, so the table value for that key is then never fetched.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ConfigTrumplevel : ConfigBase
{
	/// <summary>
	/// Bits in declaration order: 0x1 ID, 0x2 TrumpId, 0x4 AttrList, 0x8 UpGradeLevel, 0x10
	/// IsMaxLevel, 0x20 TrumpSkillList, 0x40 TrumpSkillAllList. For example, reading TrumpId and
	/// then AttrList gives 0x2 + 0x4 = 0x6.
	/// </summary>
	private int _mask0;
	private System.Int32 _TrumpId;
	private System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> _AttrList;
	private System.Int32 _UpGradeLevel;
	private System.Int32 _IsMaxLevel;
	private String _TrumpSkillList;
	private String _TrumpSkillAllList;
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

	public System.Int32 TrumpId
	{
		get
		{
			if((_mask0 & 0x2) == 0)
	    	{
		       	_mask0 += 2;
				_TrumpId = this.GetLuaTableValueTemplete<System.Int32>(_lt, "TrumpId");
			}
            return _TrumpId;
		}
		set
		{
			// The bit is set even when the getter has never run, so that a later get returns the
			// assigned value instead of loading the table's.
			if((_mask0 & 0x2) == 0)
	    		_mask0 += 2;

            _TrumpId = value;
		}
	}

	public System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> AttrList
	{
		get
		{
			if((_mask0 & 0x4) == 0)
	    	{
		       	_mask0 += 4;
				_AttrList = this.GetLuaTable2DListTemplete<System.Int32>(_lt, "AttrList");
			}
            return _AttrList;
		}
		set
		{
			if((_mask0 & 0x4) == 0)
	    		_mask0 += 4;

            _AttrList = value;
		}
	}

	public System.Int32 UpGradeLevel
	{
		get
		{
			if((_mask0 & 0x8) == 0)
	    	{
		       	_mask0 += 8;
				_UpGradeLevel = this.GetLuaTableValueTemplete<System.Int32>(_lt, "UpGradeLevel");
			}
            return _UpGradeLevel;
		}
		set
		{
			if((_mask0 & 0x8) == 0)
	    		_mask0 += 8;

            _UpGradeLevel = value;
		}
	}

	/// <summary>
	/// The value stays an Int32 exactly as read from the table; nothing here converts it to a bool.
	/// </summary>
	public System.Int32 IsMaxLevel
	{
		get
		{
			if((_mask0 & 0x10) == 0)
	    	{
		       	_mask0 += 16;
				_IsMaxLevel = this.GetLuaTableValueTemplete<System.Int32>(_lt, "IsMaxLevel");
			}
            return _IsMaxLevel;
		}
		set
		{
			if((_mask0 & 0x10) == 0)
	    		_mask0 += 16;

            _IsMaxLevel = value;
		}
	}

	public System.String TrumpSkillList
	{
		get
		{
			if((_mask0 & 0x20) == 0)
	    	{
		       	_mask0 += 32;
				// Strings come through GetLuaTableString rather than the generic value helper, and
				// they are stored as returned, without any splitting into parts.
				_TrumpSkillList = this.GetLuaTableString(_lt, "TrumpSkillList");
			}
            return _TrumpSkillList;
		}
		set
		{
			if((_mask0 & 0x20) == 0)
	    		_mask0 += 32;

            _TrumpSkillList = value;
		}
	}

	public System.String TrumpSkillAllList
	{
		get
		{
			if((_mask0 & 0x40) == 0)
	    	{
		       	_mask0 += 64;
				_TrumpSkillAllList = this.GetLuaTableString(_lt, "TrumpSkillAllList");
			}
            return _TrumpSkillAllList;
		}
		set
		{
			if((_mask0 & 0x40) == 0)
	    		_mask0 += 64;

            _TrumpSkillAllList = value;
		}
	}

}
