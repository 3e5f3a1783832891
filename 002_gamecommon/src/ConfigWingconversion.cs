/*
 * Reads seven entries of a Lua config row, five integers and two integer list-of-lists, fetching
 * each from the inherited _lt the first time its property is read. Bits 0 through 6 of _mask0
 * record which fields are loaded or assigned. Each key is therefore looked up once per instance,
 * and a value stored by a setter survives later reads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ConfigWingconversion : ConfigBase
{
	private int _mask0;



	private int _ConversionId;
	private int _WingId;
	private int _Level;
	private int _NeedLevel;
	/// <summary>
	/// Both list fields are returned by reference from their getters, so callers share one object
	/// per instance and their edits persist.
	/// </summary>
	private List<List<int>> _ItemCost;
	private List<List<int>> _AttrList;


    // ID
    public override int ID
    {
        get
        {
            // The test and the set use the same shift. Changing one without the other would either
            // reload on every read or never load at all.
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
            if ((_mask0 & 1<< 0) == 0)
            {
_mask0+=1<<0;
            }
            _ID = value;
        }
    }	
	
	public int ConversionId
	{
        get
        {
            if ((_mask0 & 1<< 1) == 0)
            {
               {
_mask0 +=1<<1;
                // The key string must match the Lua field name exactly, since the property name
                // itself is not used for the lookup.
                _ConversionId = this.GetLuaTableValueTemplete<System.Int32>(_lt, "ConversionId");
} 
            }
            return _ConversionId;
        }
        set
        {
            if ((_mask0 & 1<< 1) == 0)
            {
_mask0+=1<<1;
            }
            _ConversionId = value;
        }
	}
	
	public int WingId
	{
        get
        {
            if ((_mask0 & 1<< 2) == 0)
            {
               {
_mask0 +=1<<2;
                _WingId = this.GetLuaTableValueTemplete<System.Int32>(_lt, "WingId");
} 
            }
            return _WingId;
        }
        set
        {
            if ((_mask0 & 1<< 2) == 0)
            {
_mask0+=1<<2;
            }
            _WingId = value;
        }
	}
	
	public int Level
	{
        get
        {
            if ((_mask0 & 1<< 3) == 0)
            {
               {
_mask0 +=1<<3;
                _Level = this.GetLuaTableValueTemplete<System.Int32>(_lt, "Level");
} 
            }
            return _Level;
        }
        set
        {
            if ((_mask0 & 1<< 3) == 0)
            {
_mask0+=1<<3;
            }
            _Level = value;
        }
	}
	
	public int NeedLevel
	{
        get
        {
            if ((_mask0 & 1<< 4) == 0)
            {
               {
_mask0 +=1<<4;
                _NeedLevel = this.GetLuaTableValueTemplete<System.Int32>(_lt, "NeedLevel");
} 
            }
            return _NeedLevel;
        }
        set
        {
            if ((_mask0 & 1<< 4) == 0)
            {
_mask0+=1<<4;
            }
            _NeedLevel = value;
        }
	}
	
	public List<List<int>> ItemCost
	{
        get
        {
            if ((_mask0 & 1<< 5) == 0)
            {
               {
_mask0 +=1<<5;
                // Built by GetLuaTable2DListTemplete<Int32>, with bit 5 (value 32) guarding it.
                _ItemCost = this.GetLuaTable2DListTemplete<System.Int32>(_lt, "ItemCost");
} 
            }
            return _ItemCost;
        }
        set
        {
            if ((_mask0 & 1<< 5) == 0)
            {
_mask0+=1<<5;
            }
            _ItemCost = value;
        }
	}
	
	public List<List<int>> AttrList
	{
        get
        {
            // Bit 6, value 64, is the last flag used. After every property has been read or set,
            // _mask0 equals 127.
            if ((_mask0 & 1<< 6) == 0)
            {
               {
_mask0 +=1<<6;
                _AttrList = this.GetLuaTable2DListTemplete<System.Int32>(_lt, "AttrList");
} 
            }
            return _AttrList;
        }
        set
        {
            if ((_mask0 & 1<< 6) == 0)
            {
_mask0+=1<<6;
            }
            _AttrList = value;
        }
	}
	
}
