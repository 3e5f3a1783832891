//此文件为自动生成，禁止手工修改  
using System;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Wraps one row of a Lua config table and exposes five int columns, loading each from _lt only on
/// its first read and caching it in a backing field. The single int _mask0 records which columns
/// are already present: bit 0 for ID, then bits 1 to 4 for Rogue0, Rogue1, Mage0 and Mage1 in that
/// order. A setter also sets its bit, so a later lazy load never overwrites an assigned value.
/// </summary>
public class ConfigFashiondresstype : ConfigBase
{
    /// <summary>
    /// One flag bit per property, and a set bit means the backing field holds the value to return.
    /// For example, after reading ID and Mage0, _mask0 is 1 + 8 = 9.
    /// </summary>
    private int _mask0;
    public override int ID
    {
        get
        {
            // Adding 1 acts as setting bit 0 only because this check guarantees the bit was clear.
            // Adding it twice would carry into bit 1 and wrongly mark Rogue0 as loaded.
            if ((_mask0 & 1) == 0)
            {
                _mask0 += 1;
                _ID = GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0 += 1;
            }
            _ID = value;
        }
    }
    private int _Rogue0;
    public int Rogue0
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0 )
            {
                _mask0 += 1 << 1;
                _Rogue0 = GetLuaTableValueTemplete<int>(_lt, "Rogue0");
            }
            return _Rogue0;
        }
        set
        {
            if ((_mask0 >> 1 & 1) == 0 )
            {
                _mask0 += 1 << 1;
            }
            _Rogue0 = value;
        }
    }
    private int _Rogue1;
    public int Rogue1
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0 )
            {
                _mask0 += 1 << 2;
                _Rogue1 = GetLuaTableValueTemplete<int>(_lt, "Rogue1");
            }
            return _Rogue1;
        }
        set
        {
            if ((_mask0 >> 2 & 1) == 0 )
            {
                _mask0 += 1 << 2;
            }
            _Rogue1 = value;
        }
    }
    private int _Mage0;
    public int Mage0
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0 )
            {
                _mask0 += 1 << 3;
                _Mage0 = GetLuaTableValueTemplete<int>(_lt, "Mage0");
            }
            return _Mage0;
        }
        set
        {
            if ((_mask0 >> 3 & 1) == 0 )
            {
                _mask0 += 1 << 3;
            }
            _Mage0 = value;
        }
    }
    private int _Mage1;
    public int Mage1
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0 )
            {
                _mask0 += 1 << 4;
                _Mage1 = GetLuaTableValueTemplete<int>(_lt, "Mage1");
            }
            return _Mage1;
        }
        set
        {
            if ((_mask0 >> 4 & 1) == 0 )
            {
                _mask0 += 1 << 4;
            }
            _Mage1 = value;
        }
    }
}
