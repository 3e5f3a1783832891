/*
 * Provides one chat-bubble fashion row whose eleven columns are read lazily from the inherited _lt
 * table. Each property tests its bit in _mask0 and loads its column by the exact key string on the
 * first read. It then sets the bit and returns the cached field on later reads. Setters set the
 * same bit, so assigned values persist and the table is skipped for that column. Integers, floats
 * and strings each use the matching ConfigBase helper.
 */
using System;
using UnityEngine;

public class ConfigFashionbubble : ConfigBase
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
    private string _BubbleRes;
    public string BubbleRes
    {
        get
        {
            if((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2; 
                _BubbleRes = GetLuaTableString(_lt,"BubbleRes");
            }
            return _BubbleRes;
        }
        set
        {
            if((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2;
             }
            _BubbleRes = value;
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
    private int _itemId;
    public int itemId
    {
        get
        {
            if((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8; 
                // The key literal, not the property name, selects the column, so renaming the
                // property must not change this lower-case string unless the column changes too.
                _itemId =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "itemId");
            }
            return _itemId;
        }
        set
        {
            if((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8;
             }
            _itemId = value;
        }
    }
    private int _IsHiding;
    public int IsHiding
    {
        get
        {
            if((_mask0 >> 4 & 1) == 0)
            {
                _mask0+=16; 
                // IsHiding is held as an int, not a bool, so callers get the raw value stored in
                // the table.
                _IsHiding =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "IsHiding");
            }
            return _IsHiding;
        }
        set
        {
            if((_mask0 >> 4 & 1) == 0)
            {
                _mask0+=16;
             }
            _IsHiding = value;
        }
    }
    private int _StarLimit;
    public int StarLimit
    {
        get
        {
            if((_mask0 >> 5 & 1) == 0)
            {
                _mask0+=32; 
                _StarLimit =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "StarLimit");
            }
            return _StarLimit;
        }
        set
        {
            if((_mask0 >> 5 & 1) == 0)
            {
                _mask0+=32;
             }
            _StarLimit = value;
        }
    }
    private int _sort;
    public int sort
    {
        get
        {
            if((_mask0 >> 6 & 1) == 0)
            {
                _mask0+=64; 
                // sort is loaded like any other int column; nothing in this class orders rows by
                // it.
                _sort =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "sort");
            }
            return _sort;
        }
        set
        {
            if((_mask0 >> 6 & 1) == 0)
            {
                _mask0+=64;
             }
            _sort = value;
        }
    }
    private float _adjustTop;
    public float adjustTop
    {
        get
        {
            if((_mask0 >> 7 & 1) == 0)
            {
                _mask0+=128; 
                // adjustTop, adjustLeft, adjustRight and extendTop are read as System.Single and
                // each has its own bit (7 to 10), so reading one offset leaves the others
                // unfetched.
                _adjustTop =  this.GetLuaTableValueTemplete<System.Single>(_lt, "adjustTop");
            }
            return _adjustTop;
        }
        set
        {
            if((_mask0 >> 7 & 1) == 0)
            {
                _mask0+=128;
             }
            _adjustTop = value;
        }
    }
    private float _adjustLeft;
    public float adjustLeft
    {
        get
        {
            if((_mask0 >> 8 & 1) == 0)
            {
                _mask0+=256; 
                _adjustLeft =  this.GetLuaTableValueTemplete<System.Single>(_lt, "adjustLeft");
            }
            return _adjustLeft;
        }
        set
        {
            // Setting adjustLeft before its first read means the table's adjustLeft is never
            // fetched for this row.
            if((_mask0 >> 8 & 1) == 0)
            {
                _mask0+=256;
             }
            _adjustLeft = value;
        }
    }
    private float _adjustRight;
    public float adjustRight
    {
        get
        {
            if((_mask0 >> 9 & 1) == 0)
            {
                _mask0+=512; 
                _adjustRight =  this.GetLuaTableValueTemplete<System.Single>(_lt, "adjustRight");
            }
            return _adjustRight;
        }
        set
        {
            if((_mask0 >> 9 & 1) == 0)
            {
                _mask0+=512;
             }
            _adjustRight = value;
        }
    }
    private float _extendTop;
    public float extendTop
    {
        get
        {
            // extendTop uses bit 10 (1024), the highest here; once all eleven properties are
            // loaded, _mask0 is 2047. Example: with only ID and BubbleRes read, _mask0 is 3 and 3
            // >> 10 & 1 is 0, so extendTop still loads on its first read.
            if((_mask0 >> 10 & 1) == 0)
            {
                _mask0+=1024; 
                _extendTop =  this.GetLuaTableValueTemplete<System.Single>(_lt, "extendTop");
            }
            return _extendTop;
        }
        set
        {
            if((_mask0 >> 10 & 1) == 0)
            {
                _mask0+=1024;
             }
            _extendTop = value;
        }
    }
}
