//此文件为自动生成，禁止手工修改  
using System;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Caches one config row with int columns ID, Rogue0, Rogue1, Mage0 and Mage1, each pulled from _lt
/// by its own name the first time it is read. The low five bits of _mask0 record which values are
/// present, so a fully read or fully assigned row has _mask0 equal to 31.
/// </summary>
public class ConfigFashionweapontype : ConfigBase
{
    private int _mask0;
    public override int ID
    {
        get
        {
            // ID overrides the base property but follows the same lazy pattern, storing into the
            // inherited _ID field.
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
                // Mage0 is loaded only while bit 3 (value 8) is clear. For example, _mask0 = 7
                // still triggers this load, but 15 does not.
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
            // Writing Mage1 first sets bit 4, so the getter never overwrites it with the table
            // value.
            if ((_mask0 >> 4 & 1) == 0 )
            {
                _mask0 += 1 << 4;
            }
            _Mage1 = value;
        }
    }
}
