/*
 * Exposes one equipment-suit row as typed properties that fill lazily from the inherited _lt
 * table, each on its first read. Every property pairs a backing field with one bit of _mask0. The
 * getter tests the bit; if it is clear, the getter sets it and fetches the value by its column key
 * through a ConfigBase helper: GetLuaTableValueTemplete for scalars, GetLuaTableString for text,
 * or the 1D and 2D list helpers. It then returns the cached field. A setter sets the same bit
 * before storing, so an assigned value wins and the table is never read for that key afterwards.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class ConfigEquipsuit : ConfigBase
{
    /// <summary>
    /// Bit i records that the i-th property in declaration order has been loaded or assigned: ID is
    /// bit 0 (1), Type is bit 1 (2), and so on up to CheatsShowList at bit 10 (1024). Each add runs
    /// only when its bit is clear, so it acts like OR-ing the bit in and never carries into a
    /// neighbouring flag.
    /// </summary>
    private int _mask0;
    /// <summary>
    /// Overrides the base ID with the same lazy pattern; _ID is not declared here, so it is the
    /// inherited backing field.
    /// </summary>
    public override int ID
    {
        get
        {
            if((_mask0 & 1) == 0)
            {
                 _mask0++; 
                // The flag is already set before this fetch, so if the fetch throws, later reads
                // return whatever _ID holds without retrying.
                _ID =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "ID");
            }
            return _ID;
        }
        set
        {
            // Marking the bit on write stops a later get from replacing the assigned value with
            // the table's.
            if((_mask0 & 1) == 0)
            {
                 _mask0++;
             }
            _ID = value;
        }
    }
    private int _Type;
    public int Type
    {
        get
        {
            // Example: with _mask0 = 1 (only ID read), 1 >> 1 & 1 is 0, so the first read of Type
            // loads it and _mask0 becomes 3; a second read sees bit 1 set and returns the cached
            // field.
            if((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2; 
                _Type =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "Type");
            }
            return _Type;
        }
        set
        {
            if((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2;
             }
            _Type = value;
        }
    }
    private string _Name;
    public string Name
    {
        get
        {
            if((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4; 
                _Name = GetLuaTableString(_lt,"Name");
            }
            return _Name;
        }
        set
        {
            if((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4;
             }
            _Name = value;
        }
    }
    private string _Descript;
    public string Descript
    {
        get
        {
            if((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8; 
                _Descript = GetLuaTableString(_lt,"Descript");
            }
            return _Descript;
        }
        set
        {
            if((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8;
             }
            _Descript = value;
        }
    }
    private int _SuitNum;
    public int SuitNum
    {
        get
        {
            if((_mask0 >> 4 & 1) == 0)
            {
                _mask0+=16; 
                _SuitNum =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "SuitNum");
            }
            return _SuitNum;
        }
        set
        {
            if((_mask0 >> 4 & 1) == 0)
            {
                _mask0+=16;
             }
            _SuitNum = value;
        }
    }
    private System.Collections.Generic.List<System.Collections.Generic.List<float>> _Attributes;
    public System.Collections.Generic.List<System.Collections.Generic.List<float>> Attributes
    {
        get
        {
            if((_mask0 >> 5 & 1) == 0)
            {
                _mask0+=32; 
                // Loaded as a list of float lists through the 2D helper; the getter hands out the
                // cached list object itself, so a caller that mutates it changes what every later
                // reader of this row sees.
                _Attributes =  this.GetLuaTable2DListTemplete<float>(_lt, "Attributes");
            }
            return _Attributes;
        }
        set
        {
            if((_mask0 >> 5 & 1) == 0)
            {
                _mask0+=32;
             }
            _Attributes = value;
        }
    }
    private int _StarRequest;
    public int StarRequest
    {
        get
        {
            if((_mask0 >> 6 & 1) == 0)
            {
                _mask0+=64; 
                _StarRequest =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "StarRequest");
            }
            return _StarRequest;
        }
        set
        {
            if((_mask0 >> 6 & 1) == 0)
            {
                _mask0+=64;
             }
            _StarRequest = value;
        }
    }
    private int _QualityRequest;
    public int QualityRequest
    {
        get
        {
            if((_mask0 >> 7 & 1) == 0)
            {
                _mask0+=128; 
                _QualityRequest =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "QualityRequest");
            }
            return _QualityRequest;
        }
        set
        {
            if((_mask0 >> 7 & 1) == 0)
            {
                _mask0+=128;
             }
            _QualityRequest = value;
        }
    }
    private System.Collections.Generic.List<System.Int32> _EquipList;
    public System.Collections.Generic.List<System.Int32> EquipList
    {
        get
        {
            if((_mask0 >> 8 & 1) == 0)
            {
                _mask0+=256; 
                // EquipList uses the 1D helper, giving a flat int list rather than nested rows.
                _EquipList =  this.GetLuaTable1DListTemplete<System.Int32>(_lt, "EquipList");
            }
            return _EquipList;
        }
        set
        {
            if((_mask0 >> 8 & 1) == 0)
            {
                _mask0+=256;
             }
            _EquipList = value;
        }
    }
    
    private System.Collections.Generic.List<System.Collections.Generic.List<float>> _BuffList;
    public System.Collections.Generic.List<System.Collections.Generic.List<float>> BuffList
    {
        get
        {
            if((_mask0 >> 9 & 1) == 0)
            {
                _mask0+=512; 
                // Same float 2D shape as Attributes but cached under its own bit 9 (512), so
                // reading one never loads the other.
                _BuffList =  this.GetLuaTable2DListTemplete<float>(_lt, "BuffList");
            }
            return _BuffList;
        }
        set
        {
            if((_mask0 >> 9 & 1) == 0)
            {
                _mask0+=512;
             }
            _BuffList = value;
        }
    }
    private System.Collections.Generic.List<System.Collections.Generic.List<int>> _CheatsShowList;
    public System.Collections.Generic.List<System.Collections.Generic.List<int>> CheatsShowList
    {
        get
        {
            if((_mask0 >> 10 & 1) == 0)
            {
                _mask0+=1024; 
                // Bit 10 is the highest flag in this class, so _mask0 reaches 2047 once all eleven
                // properties have been read or set.
                _CheatsShowList =  this.GetLuaTable2DListTemplete<System.Int32>(_lt, "CheatsShowList");
            }
            return _CheatsShowList;
        }
        set
        {
            if((_mask0 >> 10 & 1) == 0)
            {
                _mask0+=1024;
             }
            _CheatsShowList = value;
        }
    }
}
