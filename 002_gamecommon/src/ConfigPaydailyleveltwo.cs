/*
 * Exposes one config record, held in the inherited _lt, as typed properties that each read their
 * key only on first access. Every getter tests its own bit in _mask0. When the bit is clear, the
 * getter sets it, pulls the value from _lt by key, and caches it in a backing field, so later
 * reads skip _lt. Setters mark the same bit without reading, so a value assigned before the first
 * read is kept and that key is never loaded.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using Debug = UnityEngine.Debug;
public class ConfigPaydailyleveltwo : ConfigBase
{
    public  override int ID  
    {
        get
        {
            // Bit 0 of _mask0 marks ID as resolved. The bit is set before the lookup runs, so if
            // the lookup throws, later reads return the field's default rather than trying again.
            if ((_mask0 & 1 << 0) == 0)
            {
                _mask0 |= 1 << 0; 
                _ID = GetLuaTableValueTemplete<System.Int32>(_lt,"ID");
            }
            return _ID;
        }
        set
        {
            // Setting the bit here stops a later get from replacing the assigned value with the
            // one in _lt.
            if ((_mask0 & 1 << 0) == 0)
            {
                _mask0 |= 1 << 0; 
            }
            _ID = value;
        }
    }
    public Int32 Stage  
    {
        get
        {
            if ((_mask0 & 1 << 1) == 0)
            {
                _mask0 |= 1 << 1; 
                _Stage = GetLuaTableValueTemplete<System.Int32>(_lt,"Stage");
            }
            return _Stage;
        }
        set
        {
            if ((_mask0 & 1 << 1) == 0)
            {
                _mask0 |= 1 << 1; 
            }
            _Stage = value;
        }
    }
    public String Desc  
    {
        get
        {
            if ((_mask0 & 1 << 2) == 0)
            {
                _mask0 |= 1 << 2; 
                _Desc = GetLuaTableString(_lt, "Desc");
            }
            return _Desc;
        }
        set
        {
            if ((_mask0 & 1 << 2) == 0)
            {
                _mask0 |= 1 << 2; 
            }
            _Desc = value;
        }
    }
    public Int32 Minlevel  
    {
        get
        {
            if ((_mask0 & 1 << 3) == 0)
            {
                _mask0 |= 1 << 3; 
                _Minlevel = GetLuaTableValueTemplete<System.Int32>(_lt,"Minlevel");
            }
            return _Minlevel;
        }
        set
        {
            if ((_mask0 & 1 << 3) == 0)
            {
                _mask0 |= 1 << 3; 
            }
            _Minlevel = value;
        }
    }
    public Int32 Maxlevel  
    {
        get
        {
            if ((_mask0 & 1 << 4) == 0)
            {
                _mask0 |= 1 << 4; 
                _Maxlevel = GetLuaTableValueTemplete<System.Int32>(_lt,"Maxlevel");
            }
            return _Maxlevel;
        }
        set
        {
            if ((_mask0 & 1 << 4) == 0)
            {
                _mask0 |= 1 << 4; 
            }
            _Maxlevel = value;
        }
    }
    public Int32 IncreaseLimit  
    {
        get
        {
            if ((_mask0 & 1 << 5) == 0)
            {
                _mask0 |= 1 << 5; 
                _IncreaseLimit = GetLuaTableValueTemplete<System.Int32>(_lt,"IncreaseLimit");
            }
            return _IncreaseLimit;
        }
        set
        {
            if ((_mask0 & 1 << 5) == 0)
            {
                _mask0 |= 1 << 5; 
            }
            _IncreaseLimit = value;
        }
    }
    public Int32 AccessLimit  
    {
        get
        {
            if ((_mask0 & 1 << 6) == 0)
            {
                _mask0 |= 1 << 6; 
                _AccessLimit = GetLuaTableValueTemplete<System.Int32>(_lt,"AccessLimit");
            }
            return _AccessLimit;
        }
        set
        {
            if ((_mask0 & 1 << 6) == 0)
            {
                _mask0 |= 1 << 6; 
            }
            _AccessLimit = value;
        }
    }
    public List<List<Int32>> Item  
    {
        get
        {
            if ((_mask0 & 1 << 7) == 0)
            {
                _mask0 |= 1 << 7; 
                // Item is read as a list of lists of Int32 from the "Item" key. The getter hands
                // back the stored list itself, so changes a caller makes to it show up in every
                // later read.
                _Item = GetLuaTable2DListTemplete<Int32>(_lt, "Item");
            }
            return _Item;
        }
        set
        {
            if ((_mask0 & 1 << 7) == 0)
            {
                _mask0 |= 1 << 7; 
            }
            _Item = value;
        }
    }
  /// <summary>
  /// Holds one flag per property, from bit 0 for ID up to bit 7 for Item; for example, after
  /// reading ID and Item it equals 1 | 128 = 129.
  /// </summary>
  private Int32 _mask0;
  private Int32 _Stage;
  private String _Desc;
  private Int32 _Minlevel;
  private Int32 _Maxlevel;
  private Int32 _IncreaseLimit;
  private Int32 _AccessLimit;
  private List<List<Int32>> _Item;
}
