/*
 * Reads one config record into six lazily filled properties, with the same keys, types and bit
 * assignments as ConfigPaytask. A getter consults _lt only while its bit in _mask0 is clear, sets
 * the bit and caches the value. A setter sets the bit and stores its argument, so that key in _lt
 * is never read afterwards.
 */
using System;
using UnityEngine;
using Debug = UnityEngine.Debug;
public class ConfigPaytask_xm : ConfigBase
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
    public Int32 Type  
    {
        get
        {
            if ((_mask0 & 1 << 1) == 0)
            {
                _mask0 |= 1 << 1; 
                // Type is bit 1, value 2. It is checked independently, so reading Type never
                // triggers a read of ID.
                _Type = GetLuaTableValueTemplete<System.Int32>(_lt,"Type");
            }
            return _Type;
        }
        set
        {
            if ((_mask0 & 1 << 1) == 0)
            {
                _mask0 |= 1 << 1; 
            }
            _Type = value;
        }
    }
    public Int32 Price  
    {
        get
        {
            if ((_mask0 & 1 << 2) == 0)
            {
                _mask0 |= 1 << 2; 
                _Price = GetLuaTableValueTemplete<System.Int32>(_lt,"Price");
            }
            return _Price;
        }
        // Assigning Price keeps the new value from then on, since the bit blocks any reload.
        set
        {
            if ((_mask0 & 1 << 2) == 0)
            {
                _mask0 |= 1 << 2; 
            }
            _Price = value;
        }
    }
    public String MaleItemList  
    {
        get
        {
            if ((_mask0 & 1 << 3) == 0)
            {
                _mask0 |= 1 << 3; 
                // The item lists stay unparsed strings, one per key, taken through
                // GetLuaTableString.
                _MaleItemList = GetLuaTableString(_lt, "MaleItemList");
            }
            return _MaleItemList;
        }
        set
        {
            if ((_mask0 & 1 << 3) == 0)
            {
                _mask0 |= 1 << 3; 
            }
            _MaleItemList = value;
        }
    }
    public String FemaleItemList  
    {
        get
        {
            if ((_mask0 & 1 << 4) == 0)
            {
                _mask0 |= 1 << 4; 
                _FemaleItemList = GetLuaTableString(_lt, "FemaleItemList");
            }
            return _FemaleItemList;
        }
        set
        {
            if ((_mask0 & 1 << 4) == 0)
            {
                _mask0 |= 1 << 4; 
            }
            _FemaleItemList = value;
        }
    }
    public Int32 SystemMessage  
    {
        get
        {
            if ((_mask0 & 1 << 5) == 0)
            {
                _mask0 |= 1 << 5; 
                // SystemMessage sits on bit 5, 1 << 5 = 32; after all six keys are read, the mask
                // reaches 63.
                _SystemMessage = GetLuaTableValueTemplete<System.Int32>(_lt,"SystemMessage");
            }
            return _SystemMessage;
        }
        set
        {
            if ((_mask0 & 1 << 5) == 0)
            {
                _mask0 |= 1 << 5; 
            }
            _SystemMessage = value;
        }
    }
  /// <summary>
  /// Starts at 0 for a new object, so the first get of each property goes to _lt unless a setter
  /// ran first.
  /// </summary>
  private Int32 _mask0;
  private Int32 _Type;
  private Int32 _Price;
  private String _MaleItemList;
  private String _FemaleItemList;
  private Int32 _SystemMessage;
}
