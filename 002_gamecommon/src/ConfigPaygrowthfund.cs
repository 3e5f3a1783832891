/*
 * Wraps one config record with five lazily read keys. Each getter checks its bit in _mask0, loads
 * the key from _lt once and caches it. Each setter marks the bit, so _lt is not consulted for that
 * key afterwards.
 */
using System;
using UnityEngine;
using Debug = UnityEngine.Debug;
public class ConfigPaygrowthfund : ConfigBase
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
    public Int32 type  
    {
        get
        {
            if ((_mask0 & 1 << 1) == 0)
            {
                _mask0 |= 1 << 1; 
                _type = GetLuaTableValueTemplete<System.Int32>(_lt,"type");
            }
            return _type;
        }
        // Assigning type before any read fixes it until it is assigned again; the value in _lt is
        // skipped.
        set
        {
            if ((_mask0 & 1 << 1) == 0)
            {
                _mask0 |= 1 << 1; 
            }
            _type = value;
        }
    }
    public Int32 lv  
    {
        get
        {
            if ((_mask0 & 1 << 2) == 0)
            {
                _mask0 |= 1 << 2; 
                _lv = GetLuaTableValueTemplete<System.Int32>(_lt,"lv");
            }
            return _lv;
        }
        set
        {
            if ((_mask0 & 1 << 2) == 0)
            {
                _mask0 |= 1 << 2; 
            }
            _lv = value;
        }
    }
    public String Desc  
    {
        get
        {
            if ((_mask0 & 1 << 3) == 0)
            {
                _mask0 |= 1 << 3; 
                _Desc = GetLuaTableString(_lt, "Desc");
            }
            return _Desc;
        }
        set
        {
            if ((_mask0 & 1 << 3) == 0)
            {
                _mask0 |= 1 << 3; 
            }
            _Desc = value;
        }
    }
    public String ItemList  
    {
        get
        {
            if ((_mask0 & 1 << 4) == 0)
            {
                _mask0 |= 1 << 4; 
                // ItemList stays the raw string from _lt; no parsing into items happens in this
                // class.
                _ItemList = GetLuaTableString(_lt, "ItemList");
            }
            return _ItemList;
        }
        set
        {
            if ((_mask0 & 1 << 4) == 0)
            {
                _mask0 |= 1 << 4; 
            }
            _ItemList = value;
        }
    }
  /// <summary>
  /// Bits 0 to 4 track ID, type, lv, Desc and ItemList in that order. A clear bit means the key has
  /// not yet been read or assigned.
  /// </summary>
  private Int32 _mask0;
  private Int32 _type;
  private Int32 _lv;
  private String _Desc;
  private String _ItemList;
}
