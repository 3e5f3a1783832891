/*
 * Holds one dress-data row of eight columns read lazily from the inherited _lt table. Each getter
 * checks its bit in _mask0 (bits 0 to 7 in declaration order) and loads the column by key only
 * while the bit is clear. It then sets the bit and returns the cached field. Setters set the bit
 * too, so assigned values are kept and the table is no longer read for those columns.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class ConfigFashiondressdata : ConfigBase
{
    private int _mask0;
    public override int ID
    {
        get
        {
            if((_mask0 & 1) == 0)
            {
                 _mask0++; 
                _ID =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "ID");
            }
            return _ID;
        }
        set
        {
            if((_mask0 & 1) == 0)
            {
                 _mask0++;
             }
            _ID = value;
        }
    }
    private string _Name;
    public string Name
    {
        get
        {
            if((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2; 
                _Name = GetLuaTableString(_lt,"Name");
            }
            return _Name;
        }
        set
        {
            if((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2;
             }
            _Name = value;
        }
    }
    private string _Icon;
    public string Icon
    {
        get
        {
            if((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4; 
                _Icon = GetLuaTableString(_lt,"Icon");
            }
            return _Icon;
        }
        set
        {
            if((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4;
             }
            _Icon = value;
        }
    }
    private int _Quality;
    public int Quality
    {
        get
        {
            if((_mask0 >> 3 & 1) == 0)
            {
                // Example: with _mask0 = 7 (ID, Name and Icon loaded), 7 >> 3 & 1 is 0, so Quality
                // loads and _mask0 becomes 15.
                _mask0+=8; 
                _Quality =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "Quality");
            }
            return _Quality;
        }
        set
        {
            if((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8;
             }
            _Quality = value;
        }
    }
    private System.Collections.Generic.List<System.Collections.Generic.List<System.String>> _DyeData;
    public System.Collections.Generic.List<System.Collections.Generic.List<System.String>> DyeData
    {
        get
        {
            if((_mask0 >> 4 & 1) == 0)
            {
                _mask0+=16; 
                // DyeData is the only list of strings in this class: the 2D helper is called with
                // System.String here, while attribute and ClothCost use Int32.
                _DyeData =  this.GetLuaTable2DListTemplete<System.String>(_lt, "DyeData");
            }
            return _DyeData;
        }
        set
        {
            if((_mask0 >> 4 & 1) == 0)
            {
                _mask0+=16;
             }
            _DyeData = value;
        }
    }
    private System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> _attribute;
    public System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> attribute
    {
        get
        {
            if((_mask0 >> 5 & 1) == 0)
            {
                _mask0+=32; 
                // attribute keeps its lower-case key; the key literal, not the property name,
                // selects the column.
                _attribute =  this.GetLuaTable2DListTemplete<System.Int32>(_lt, "attribute");
            }
            return _attribute;
        }
        set
        {
            if((_mask0 >> 5 & 1) == 0)
            {
                _mask0+=32;
             }
            _attribute = value;
        }
    }
    private System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> _ClothCost;
    public System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> ClothCost
    {
        get
        {
            if((_mask0 >> 6 & 1) == 0)
            {
                _mask0+=64; 
                // ClothCost is cached on bit 6 (64) and returned as the same list object each
                // time, so callers that edit it change this row's cached cost.
                _ClothCost =  this.GetLuaTable2DListTemplete<System.Int32>(_lt, "ClothCost");
            }
            return _ClothCost;
        }
        set
        {
            if((_mask0 >> 6 & 1) == 0)
            {
                _mask0+=64;
             }
            _ClothCost = value;
        }
    }
    private int _IsDefault;
    public int IsDefault
    {
        get
        {
            if((_mask0 >> 7 & 1) == 0)
            {
                _mask0+=128; 
                // IsDefault is the last flag, bit 7 (128); it is an int, not a bool, and a row
                // with every property touched has _mask0 = 255.
                _IsDefault =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "IsDefault");
            }
            return _IsDefault;
        }
        set
        {
            if((_mask0 >> 7 & 1) == 0)
            {
                _mask0+=128;
             }
            _IsDefault = value;
        }
    }
}
