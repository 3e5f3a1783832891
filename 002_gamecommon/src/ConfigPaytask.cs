/*
 * Maps one config record to six properties that are filled on demand. Each getter reads its key
 * from _lt only while its bit in _mask0 is clear, then keeps the result in a backing field.
 * Setters set the same bit, so an assigned value replaces the one in _lt for good.
 */
using System;
using UnityEngine;
using Debug = UnityEngine.Debug;
public class ConfigPaytask : ConfigBase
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
        // The setter marks bit 0 before storing, so no later get reloads ID from _lt.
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
                // Price is requested as Int32, so callers get a whole number.
                _Price = GetLuaTableValueTemplete<System.Int32>(_lt,"Price");
            }
            return _Price;
        }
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
                // MaleItemList and FemaleItemList are separate keys with separate bits, 3 and 4,
                // and each is loaded only when it is read itself.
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
                // SystemMessage is an Int32 key, not text; this class does not resolve it into a
                // message.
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
  /// Bits 0 to 5 are used; reading only ID and Price leaves it at 1 | 4 = 5.
  /// </summary>
  private Int32 _mask0;
  private Int32 _Type;
  private Int32 _Price;
  private String _MaleItemList;
  private String _FemaleItemList;
  private Int32 _SystemMessage;
}
