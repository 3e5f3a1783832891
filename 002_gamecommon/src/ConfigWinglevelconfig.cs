/*
 * Exposes one Lua config row as six properties, mixing integer scalars, an integer list-of-lists
 * and a string. Each is pulled from the inherited _lt on first read and then cached. Bits 0 to 5
 * of _mask0 mark which properties are filled. A setter marks its bit too, so an assigned value is
 * never replaced by the table entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ConfigWinglevelconfig : ConfigBase
{
	/// <summary>
	/// Once all six properties have been read or set, _mask0 is 63, with bits 0 to 5 set.
	/// </summary>
	private int _mask0;



	private int _WingId;
	private List<List<int>> _AttrList;
	private int _UpGradeLevel;
	private int _IsMaxLevel;
	private string _WingSkillList;


    // ID
    public override int ID
    {
        get
        {
            if ((_mask0 & 1<< 0) == 0)
            {
               {
_mask0 +=1<<0;
                _ID = this.GetLuaTableValueTemplete<System.Int32>(_lt, "ID");
} 
            }
            return _ID;
        }
        set
        {
            // Setting the bit before storing keeps the next get from overwriting this value with
            // the table's ID.
            if ((_mask0 & 1<< 0) == 0)
            {
_mask0+=1<<0;
            }
            _ID = value;
        }
    }	
	
	public int WingId
	{
        get
        {
            if ((_mask0 & 1<< 1) == 0)
            {
               {
_mask0 +=1<<1;
                // WingId uses bit 1 (value 2), and ID owns bit 0.
                _WingId = this.GetLuaTableValueTemplete<System.Int32>(_lt, "WingId");
} 
            }
            return _WingId;
        }
        set
        {
            if ((_mask0 & 1<< 1) == 0)
            {
_mask0+=1<<1;
            }
            _WingId = value;
        }
	}
	
	public List<List<int>> AttrList
	{
        get
        {
            if ((_mask0 & 1<< 2) == 0)
            {
               {
_mask0 +=1<<2;
                // The returned list is the cached object itself, so edits by a caller change what
                // every later reader sees.
                _AttrList = this.GetLuaTable2DListTemplete<System.Int32>(_lt, "AttrList");
} 
            }
            return _AttrList;
        }
        set
        {
            if ((_mask0 & 1<< 2) == 0)
            {
_mask0+=1<<2;
            }
            _AttrList = value;
        }
	}
	
	public int UpGradeLevel
	{
        get
        {
            if ((_mask0 & 1<< 3) == 0)
            {
               {
_mask0 +=1<<3;
                _UpGradeLevel = this.GetLuaTableValueTemplete<System.Int32>(_lt, "UpGradeLevel");
} 
            }
            return _UpGradeLevel;
        }
        set
        {
            if ((_mask0 & 1<< 3) == 0)
            {
_mask0+=1<<3;
            }
            _UpGradeLevel = value;
        }
	}
	
	public int IsMaxLevel
	{
        get
        {
            if ((_mask0 & 1<< 4) == 0)
            {
               {
_mask0 +=1<<4;
                // Bit 4 (value 16) guards this field.
                _IsMaxLevel = this.GetLuaTableValueTemplete<System.Int32>(_lt, "IsMaxLevel");
} 
            }
            return _IsMaxLevel;
        }
        set
        {
            if ((_mask0 & 1<< 4) == 0)
            {
_mask0+=1<<4;
            }
            _IsMaxLevel = value;
        }
	}
	
	public string WingSkillList
	{
        get
        {
            if ((_mask0 & 1<< 5) == 0)
            {
               {
_mask0 +=1<<5;
                // Kept as the unsplit string from the table.
                _WingSkillList = GetLuaTableString(_lt, "WingSkillList");
} 
            }
            return _WingSkillList;
        }
        set
        {
            if ((_mask0 & 1<< 5) == 0)
            {
_mask0+=1<<5;
            }
            _WingSkillList = value;
        }
	}
	
}
