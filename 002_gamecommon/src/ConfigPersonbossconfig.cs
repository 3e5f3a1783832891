/*
 * Exposes one config record with twelve keys as typed properties that are loaded one at a time on
 * first access. Every getter tests its own bit of _mask0, bits 0 through 11 in declaration order.
 * On the first call it sets the bit, reads the named key from the inherited _lt and stores it in a
 * private field; later calls return that field. Setters set the bit as well, so assigning a
 * property first keeps the assigned value and _lt is never read for it.
 */
using System;
using UnityEngine;
using Debug = UnityEngine.Debug;
public class ConfigPersonbossconfig : ConfigBase
{
    public  override int ID  
    {
        get
        {
            // The bit is set before the lookup runs, so if the lookup throws, the next read
            // returns the field's default rather than trying again.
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
    public String monstername  
    {
        get
        {
            if ((_mask0 & 1 << 1) == 0)
            {
                _mask0 |= 1 << 1; 
                // monstername is read as text, while monsterlv, dungeonid and monsterid below are
                // read as Int32.
                _monstername = GetLuaTableString(_lt, "monstername");
            }
            return _monstername;
        }
        set
        {
            if ((_mask0 & 1 << 1) == 0)
            {
                _mask0 |= 1 << 1; 
            }
            _monstername = value;
        }
    }
    public Int32 monsterlv  
    {
        get
        {
            if ((_mask0 & 1 << 2) == 0)
            {
                _mask0 |= 1 << 2; 
                _monsterlv = GetLuaTableValueTemplete<System.Int32>(_lt,"monsterlv");
            }
            return _monsterlv;
        }
        set
        {
            if ((_mask0 & 1 << 2) == 0)
            {
                _mask0 |= 1 << 2; 
            }
            _monsterlv = value;
        }
    }
    public Int32 dungeonid  
    {
        get
        {
            if ((_mask0 & 1 << 3) == 0)
            {
                _mask0 |= 1 << 3; 
                // dungeonid and monsterid are stored as plain numbers; this class does nothing
                // beyond storing them.
                _dungeonid = GetLuaTableValueTemplete<System.Int32>(_lt,"dungeonid");
            }
            return _dungeonid;
        }
        set
        {
            if ((_mask0 & 1 << 3) == 0)
            {
                _mask0 |= 1 << 3; 
            }
            _dungeonid = value;
        }
    }
    public Int32 monsterid  
    {
        get
        {
            if ((_mask0 & 1 << 4) == 0)
            {
                _mask0 |= 1 << 4; 
                _monsterid = GetLuaTableValueTemplete<System.Int32>(_lt,"monsterid");
            }
            return _monsterid;
        }
        set
        {
            if ((_mask0 & 1 << 4) == 0)
            {
                _mask0 |= 1 << 4; 
            }
            _monsterid = value;
        }
    }
    public String drop  
    {
        get
        {
            if ((_mask0 & 1 << 5) == 0)
            {
                _mask0 |= 1 << 5; 
                // drop, dropshow and mustdropshow are three separate string keys with bits 5, 6
                // and 7; none is parsed here.
                _drop = GetLuaTableString(_lt, "drop");
            }
            return _drop;
        }
        set
        {
            // Assigning drop sets bit 5, so a later read does not fetch drop from _lt.
            if ((_mask0 & 1 << 5) == 0)
            {
                _mask0 |= 1 << 5; 
            }
            _drop = value;
        }
    }
    public String dropshow  
    {
        get
        {
            if ((_mask0 & 1 << 6) == 0)
            {
                _mask0 |= 1 << 6; 
                _dropshow = GetLuaTableString(_lt, "dropshow");
            }
            return _dropshow;
        }
        set
        {
            if ((_mask0 & 1 << 6) == 0)
            {
                _mask0 |= 1 << 6; 
            }
            _dropshow = value;
        }
    }
    public String mustdropshow  
    {
        get
        {
            if ((_mask0 & 1 << 7) == 0)
            {
                _mask0 |= 1 << 7; 
                _mustdropshow = GetLuaTableString(_lt, "mustdropshow");
            }
            return _mustdropshow;
        }
        set
        {
            if ((_mask0 & 1 << 7) == 0)
            {
                _mask0 |= 1 << 7; 
            }
            _mustdropshow = value;
        }
    }
    public String info  
    {
        get
        {
            if ((_mask0 & 1 << 8) == 0)
            {
                _mask0 |= 1 << 8; 
                // info is bit 8, 1 << 8 = 256, the first bit past the low byte of the mask.
                _info = GetLuaTableString(_lt, "info");
            }
            return _info;
        }
        set
        {
            if ((_mask0 & 1 << 8) == 0)
            {
                _mask0 |= 1 << 8; 
            }
            _info = value;
        }
    }
    public Int32 playerlvllimit  
    {
        get
        {
            if ((_mask0 & 1 << 9) == 0)
            {
                _mask0 |= 1 << 9; 
                // playerlvllimit is requested as Int32, while VIPneed below is kept as a string,
                // so VIPneed reaches callers unconverted.
                _playerlvllimit = GetLuaTableValueTemplete<System.Int32>(_lt,"playerlvllimit");
            }
            return _playerlvllimit;
        }
        set
        {
            if ((_mask0 & 1 << 9) == 0)
            {
                _mask0 |= 1 << 9; 
            }
            _playerlvllimit = value;
        }
    }
    public String VIPneed  
    {
        get
        {
            if ((_mask0 & 1 << 10) == 0)
            {
                _mask0 |= 1 << 10; 
                _VIPneed = GetLuaTableString(_lt, "VIPneed");
            }
            return _VIPneed;
        }
        // Writing VIPneed before reading sets bit 10, so the getter returns the written string.
        set
        {
            if ((_mask0 & 1 << 10) == 0)
            {
                _mask0 |= 1 << 10; 
            }
            _VIPneed = value;
        }
    }
    public String modelpara  
    {
        get
        {
            if ((_mask0 & 1 << 11) == 0)
            {
                _mask0 |= 1 << 11; 
                // modelpara uses the highest bit here, 11, with value 2048; a further property
                // would take bit 12.
                _modelpara = GetLuaTableString(_lt, "modelpara");
            }
            return _modelpara;
        }
        set
        {
            if ((_mask0 & 1 << 11) == 0)
            {
                _mask0 |= 1 << 11; 
            }
            _modelpara = value;
        }
    }
  /// <summary>
  /// With all twelve keys read or assigned, it equals 4095, with bits 0 through 11 set.
  /// </summary>
  private Int32 _mask0;
  private String _monstername;
  private Int32 _monsterlv;
  private Int32 _dungeonid;
  private Int32 _monsterid;
  private String _drop;
  private String _dropshow;
  private String _mustdropshow;
  private String _info;
  private Int32 _playerlvllimit;
  private String _VIPneed;
  private String _modelpara;
}
