/*
 * Holds one record whose int fields are read lazily from the base class's Lua table _lt. Each
 * field has a bit in _mask0, from bit 0 to bit 5. The first get sets the bit and reads the value
 * under its key, later gets return the cached field, and a set marks the bit so the assigned value
 * is kept.
 */
using System;

public class ConfigCountprice : ConfigBase
{
    public override int ID
    {
        get{
            if((_mask0&1)==0)
            {
                _mask0++;
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set{
            if((_mask0&1)==0)
            {
                _mask0++;
            }
            _ID = value;
        }
    }
    public int Type
    {
        get{
            if((_mask0>>1&1)==0)
            {
                _mask0+=2;
                // Type, Is_Fix and the other fields are returned as the stored ints; this class
                // gives no meaning to their values.
                _Type = this.GetLuaTableValueTemplete<int>(_lt, "Type");
            }
            return _Type;
        }
        set{
            if((_mask0>>1&1)==0)
            {
                _mask0+=2;
            }
            _Type = value;
        }
    }
    public int Is_Fix
    {
        get{
            if((_mask0>>2&1)==0)
            {
                _mask0+=4;
                _Is_Fix = this.GetLuaTableValueTemplete<int>(_lt, "Is_Fix");
            }
            return _Is_Fix;
        }
        set{
            if((_mask0>>2&1)==0)
            {
                _mask0+=4;
            }
            _Is_Fix = value;
        }
    }
    public int Count
    {
        get{
            if((_mask0>>3&1)==0)
            {
                _mask0+=8;
                _Count = this.GetLuaTableValueTemplete<int>(_lt, "Count");
            }
            return _Count;
        }
        set{
            if((_mask0>>3&1)==0)
            {
                _mask0+=8;
            }
            _Count = value;
        }
    }
    public int Money
    {
        get{
            if((_mask0>>4&1)==0)
            {
                _mask0+=16;
                _Money = this.GetLuaTableValueTemplete<int>(_lt, "Money");
            }
            return _Money;
        }
        set{
            if((_mask0>>4&1)==0)
            {
                _mask0+=16;
            }
            _Money = value;
        }
    }
    public int Price
    {
        get{
            if((_mask0>>5&1)==0)
            {
                _mask0+=32;
                // Price has flag 32 = 1<<5. For example, once every field has been read, the mask
                // is 1+2+4+8+16+32 = 63.
                _Price = this.GetLuaTableValueTemplete<int>(_lt, "Price");
            }
            return _Price;
        }
        set{
            if((_mask0>>5&1)==0)
            {
                _mask0+=32;
            }
            _Price = value;
        }
    }

/// <summary>
/// Backing fields stay 0 until their property is first read or set, so reading a field directly
/// would skip the lazy load.
/// </summary>
private int _mask0 = 0;
private int _Type;
private int _Is_Fix;
private int _Count;
private int _Money;
private int _Price;
}
