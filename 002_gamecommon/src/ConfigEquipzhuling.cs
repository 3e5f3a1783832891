/*
 * Represents one row of per-part upgrade tiers, exposing fourteen columns from the inherited _lt
 * table as properties that load on first access. Each property owns one bit of _mask0, from ID at
 * bit 0 through NextId at bit 13. The getter sets its bit and fetches the column by key only while
 * the bit is clear, then returns the cached field. Setters set the bit too, so a value assigned in
 * code is never replaced by a later table read. No property depends on another being read first.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class ConfigEquipzhuling : ConfigBase
{
    /// <summary>
    /// With fourteen flags the mask uses bits 0 to 13, well inside an int; a fully loaded row has
    /// _mask0 = 16383 (2^14 - 1).
    /// </summary>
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
    private int _PartType;
    public int PartType
    {
        get
        {
            if((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2; 
                _PartType =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "PartType");
            }
            return _PartType;
        }
        set
        {
            if((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2;
             }
            _PartType = value;
        }
    }
    private int _Rank;
    public int Rank
    {
        get
        {
            if((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4; 
                // Rank sits on bit 2: for example, _mask0 = 3 gives 3 >> 2 & 1 = 0 and triggers
                // the load, after which _mask0 is 7.
                _Rank =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "Rank");
            }
            return _Rank;
        }
        set
        {
            if((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4;
             }
            _Rank = value;
        }
    }
    private string _RankName;
    public string RankName
    {
        get
        {
            if((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8; 
                _RankName = GetLuaTableString(_lt,"RankName");
            }
            return _RankName;
        }
        set
        {
            if((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8;
             }
            _RankName = value;
        }
    }
    private string _RankPic;
    public string RankPic
    {
        get
        {
            if((_mask0 >> 4 & 1) == 0)
            {
                _mask0+=16; 
                _RankPic = GetLuaTableString(_lt,"RankPic");
            }
            return _RankPic;
        }
        set
        {
            if((_mask0 >> 4 & 1) == 0)
            {
                _mask0+=16;
             }
            _RankPic = value;
        }
    }
    private int _Level;
    public int Level
    {
        get
        {
            if((_mask0 >> 5 & 1) == 0)
            {
                _mask0+=32; 
                _Level =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "Level");
            }
            return _Level;
        }
        set
        {
            if((_mask0 >> 5 & 1) == 0)
            {
                _mask0+=32;
             }
            _Level = value;
        }
    }
    private System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> _Condition;
    public System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> Condition
    {
        get
        {
            if((_mask0 >> 6 & 1) == 0)
            {
                _mask0+=64; 
                // Condition and Cost are both 2D int lists but are cached under separate bits (6
                // and 8), so each is fetched on its own first read.
                _Condition =  this.GetLuaTable2DListTemplete<System.Int32>(_lt, "Condition");
            }
            return _Condition;
        }
        set
        {
            if((_mask0 >> 6 & 1) == 0)
            {
                _mask0+=64;
             }
            _Condition = value;
        }
    }
    private string _ConditionDesc;
    public string ConditionDesc
    {
        get
        {
            if((_mask0 >> 7 & 1) == 0)
            {
                _mask0+=128; 
                // ConditionDesc is text loaded through GetLuaTableString, independent of the
                // Condition list, so reading one leaves the other unloaded.
                _ConditionDesc = GetLuaTableString(_lt,"ConditionDesc");
            }
            return _ConditionDesc;
        }
        set
        {
            if((_mask0 >> 7 & 1) == 0)
            {
                _mask0+=128;
             }
            _ConditionDesc = value;
        }
    }
    private System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> _Cost;
    public System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> Cost
    {
        get
        {
            if((_mask0 >> 8 & 1) == 0)
            {
                _mask0+=256; 
                _Cost =  this.GetLuaTable2DListTemplete<System.Int32>(_lt, "Cost");
            }
            return _Cost;
        }
        set
        {
            if((_mask0 >> 8 & 1) == 0)
            {
                _mask0+=256;
             }
            _Cost = value;
        }
    }
    private float _RateClient;
    public float RateClient
    {
        get
        {
            if((_mask0 >> 9 & 1) == 0)
            {
                _mask0+=512; 
                // RateClient is the only numeric column in this class read as System.Single rather
                // than Int32, so the helper is asked for a float.
                _RateClient =  this.GetLuaTableValueTemplete<System.Single>(_lt, "RateClient");
            }
            return _RateClient;
        }
        set
        {
            if((_mask0 >> 9 & 1) == 0)
            {
                _mask0+=512;
             }
            _RateClient = value;
        }
    }
    private string _Title;
    public string Title
    {
        get
        {
            if((_mask0 >> 10 & 1) == 0)
            {
                _mask0+=1024; 
                _Title = GetLuaTableString(_lt,"Title");
            }
            return _Title;
        }
        set
        {
            // Assigning Title before any read means the table's Title is never fetched for this
            // instance.
            if((_mask0 >> 10 & 1) == 0)
            {
                _mask0+=1024;
             }
            _Title = value;
        }
    }
    private string _RankAttrClient;
    public string RankAttrClient
    {
        get
        {
            if((_mask0 >> 11 & 1) == 0)
            {
                _mask0+=2048; 
                _RankAttrClient = GetLuaTableString(_lt,"RankAttrClient");
            }
            return _RankAttrClient;
        }
        set
        {
            if((_mask0 >> 11 & 1) == 0)
            {
                _mask0+=2048;
             }
            _RankAttrClient = value;
        }
    }
    private int _Quality;
    public int Quality
    {
        get
        {
            if((_mask0 >> 12 & 1) == 0)
            {
                // Example: after every earlier property has been touched, _mask0 is 4095; bit 12
                // is still clear, so Quality loads and the sum becomes 8191.
                _mask0+=4096; 
                _Quality =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "Quality");
            }
            return _Quality;
        }
        set
        {
            if((_mask0 >> 12 & 1) == 0)
            {
                _mask0+=4096;
             }
            _Quality = value;
        }
    }
    private int _NextId;
    public int NextId
    {
        get
        {
            if((_mask0 >> 13 & 1) == 0)
            {
                _mask0+=8192; 
                // NextId sets the last flag, bit 13 (8192); a column added after it would need bit
                // 14, the value 16384.
                _NextId =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "NextId");
            }
            return _NextId;
        }
        set
        {
            if((_mask0 >> 13 & 1) == 0)
            {
                _mask0+=8192;
             }
            _NextId = value;
        }
    }
}
