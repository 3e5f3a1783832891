/*
 * Wraps one config record with six keys, all read lazily: an ID, an item id, a name, a level, a
 * cost and a nested attribute list. Each getter loads its key from _lt only while its bit in
 * _mask0 is clear and caches it. Setters set the bit, so assigned values win over _lt.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using Debug = UnityEngine.Debug;
public class ConfigPetcuilinglevel : ConfigBase
{
    public  override int ID  
    {
        get
        {
            if ((_mask0 & 1 << 0) == 0)
            {
                _mask0 |= 1 << 0; 
                _ID = GetLuaTableValueTemplete<System.Int32>(_lt,"ID");
            }
            return _ID;
        }
        set
        {
            if ((_mask0 & 1 << 0) == 0)
            {
                _mask0 |= 1 << 0; 
            }
            _ID = value;
        }
    }
    public Int32 ItemId  
    {
        get
        {
            if ((_mask0 & 1 << 1) == 0)
            {
                _mask0 |= 1 << 1; 
                // ItemId is bit 1; reading it does not load ID, Name or any other key.
                _ItemId = GetLuaTableValueTemplete<System.Int32>(_lt,"ItemId");
            }
            return _ItemId;
        }
        set
        {
            if ((_mask0 & 1 << 1) == 0)
            {
                _mask0 |= 1 << 1; 
            }
            _ItemId = value;
        }
    }
    public String Name  
    {
        get
        {
            if ((_mask0 & 1 << 2) == 0)
            {
                _mask0 |= 1 << 2; 
                _Name = GetLuaTableString(_lt, "Name");
            }
            return _Name;
        }
        set
        {
            if ((_mask0 & 1 << 2) == 0)
            {
                _mask0 |= 1 << 2; 
            }
            _Name = value;
        }
    }
    public Int32 Level  
    {
        get
        {
            if ((_mask0 & 1 << 3) == 0)
            {
                _mask0 |= 1 << 3; 
                _Level = GetLuaTableValueTemplete<System.Int32>(_lt,"Level");
            }
            return _Level;
        }
        set
        {
            if ((_mask0 & 1 << 3) == 0)
            {
                _mask0 |= 1 << 3; 
            }
            _Level = value;
        }
    }
    public Int32 Cost  
    {
        get
        {
            if ((_mask0 & 1 << 4) == 0)
            {
                _mask0 |= 1 << 4; 
                // Cost is requested as Int32 and stored as is; no range check is made here.
                _Cost = GetLuaTableValueTemplete<System.Int32>(_lt,"Cost");
            }
            return _Cost;
        }
        set
        {
            if ((_mask0 & 1 << 4) == 0)
            {
                _mask0 |= 1 << 4; 
            }
            _Cost = value;
        }
    }
    public List<List<Int32>> AttriList  
    {
        get
        {
            if ((_mask0 & 1 << 5) == 0)
            {
                _mask0 |= 1 << 5; 
                // AttriList comes back as a list of lists of Int32. The cached outer list is
                // returned directly, so changes to it persist across reads.
                _AttriList = GetLuaTable2DListTemplete<Int32>(_lt, "AttriList");
            }
            return _AttriList;
        }
        set
        {
            if ((_mask0 & 1 << 5) == 0)
            {
                _mask0 |= 1 << 5; 
            }
            _AttriList = value;
        }
    }
  /// <summary>
  /// Bits 0 to 5 are in use; after reading only Level and AttriList, it equals 8 | 32 = 40.
  /// </summary>
  private Int32 _mask0;
  private Int32 _ItemId;
  private String _Name;
  private Int32 _Level;
  private Int32 _Cost;
  private List<List<Int32>> _AttriList;
}
