/*
 * Represents one fashion-dress row, exposing ten columns from the inherited _lt table through
 * properties that fetch on first read and then return a cached field. Each property maps to one
 * bit of _mask0, from ID at bit 0 to IsHiding at bit 9, and both getter and setter set that bit.
 * After a set, the getter returns the assigned value and never reads the table for that column.
 * Flat int lists, nested int lists, ints and strings go through separate ConfigBase helpers.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class ConfigFashiondress : ConfigBase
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
    private int _itemId;
    public int itemId
    {
        get
        {
            if((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4; 
                // itemId and RealItemId are separate columns with separate bits (2 and 3), so
                // loading one does not load the other.
                _itemId =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "itemId");
            }
            return _itemId;
        }
        set
        {
            if((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4;
             }
            _itemId = value;
        }
    }
    private int _RealItemId;
    public int RealItemId
    {
        get
        {
            if((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8; 
                _RealItemId =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "RealItemId");
            }
            return _RealItemId;
        }
        set
        {
            if((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8;
             }
            _RealItemId = value;
        }
    }
    private System.Collections.Generic.List<System.Int32> _dressID;
    public System.Collections.Generic.List<System.Int32> dressID
    {
        get
        {
            if((_mask0 >> 4 & 1) == 0)
            {
                _mask0+=16; 
                // dressID uses the 1D helper and so yields a flat int list, unlike the nested
                // HairCost and DecorateCost lists.
                _dressID =  this.GetLuaTable1DListTemplete<System.Int32>(_lt, "dressID");
            }
            return _dressID;
        }
        set
        {
            if((_mask0 >> 4 & 1) == 0)
            {
                _mask0+=16;
             }
            _dressID = value;
        }
    }
    private int _modelPath;
    public int modelPath
    {
        get
        {
            if((_mask0 >> 5 & 1) == 0)
            {
                _mask0+=32; 
                // modelPath is read with the Int32 helper, so callers receive a number rather than
                // a text path.
                _modelPath =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "modelPath");
            }
            return _modelPath;
        }
        set
        {
            if((_mask0 >> 5 & 1) == 0)
            {
                _mask0+=32;
             }
            _modelPath = value;
        }
    }
    private System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> _HairCost;
    public System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> HairCost
    {
        get
        {
            if((_mask0 >> 6 & 1) == 0)
            {
                _mask0+=64; 
                // HairCost and DecorateCost are nested int lists cached under bits 6 and 7; each
                // read returns the cached list object, so edits made to it stay on this row.
                _HairCost =  this.GetLuaTable2DListTemplete<System.Int32>(_lt, "HairCost");
            }
            return _HairCost;
        }
        set
        {
            if((_mask0 >> 6 & 1) == 0)
            {
                _mask0+=64;
             }
            _HairCost = value;
        }
    }
    private System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> _DecorateCost;
    public System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> DecorateCost
    {
        get
        {
            if((_mask0 >> 7 & 1) == 0)
            {
                _mask0+=128; 
                _DecorateCost =  this.GetLuaTable2DListTemplete<System.Int32>(_lt, "DecorateCost");
            }
            return _DecorateCost;
        }
        set
        {
            if((_mask0 >> 7 & 1) == 0)
            {
                _mask0+=128;
             }
            _DecorateCost = value;
        }
    }
    private string _colorPic;
    public string colorPic
    {
        get
        {
            if((_mask0 >> 8 & 1) == 0)
            {
                _mask0+=256; 
                // colorPic is text fetched through GetLuaTableString and flagged on bit 8 (256).
                _colorPic = GetLuaTableString(_lt,"colorPic");
            }
            return _colorPic;
        }
        set
        {
            if((_mask0 >> 8 & 1) == 0)
            {
                _mask0+=256;
             }
            _colorPic = value;
        }
    }
    private int _IsHiding;
    public int IsHiding
    {
        get
        {
            if((_mask0 >> 9 & 1) == 0)
            {
                // Example: a row where only ID and Name were read has _mask0 = 3; 3 >> 9 & 1 is 0,
                // so IsHiding loads and _mask0 becomes 515. All ten flags set gives 1023.
                _mask0+=512; 
                _IsHiding =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "IsHiding");
            }
            return _IsHiding;
        }
        set
        {
            // Writing IsHiding first sets bit 9, so a later read returns the written value instead
            // of the table's.
            if((_mask0 >> 9 & 1) == 0)
            {
                _mask0+=512;
             }
            _IsHiding = value;
        }
    }
}
