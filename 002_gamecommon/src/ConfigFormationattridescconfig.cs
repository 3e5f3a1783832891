/*
 * Exposes one row of a configuration table as typed properties, each read lazily from the _lt
 * table inherited from ConfigBase. Every property has its own bit in _mask0. The first get sets
 * that bit, fetches the value by its column-name key and caches it in a backing field; later gets
 * return the cached field. A set also marks the bit, so an assigned value wins over the table and
 * is never replaced by a later lookup. Integer columns go through GetLuaTableValueTemplete<int>
 * and text columns through GetLuaTableString.
 */
using UnityEngine;
using System.Collections.Generic;  //导入系统集合泛形的类

public class ConfigFormationattridescconfig : ConfigBase
{
    /// <summary>
    /// Bit flags, one per property, recording which backing fields already hold their final value.
    /// Property n takes value 1&lt;&lt;n, so ID is 1, Name is 2 and EffectString6 is 1024, using 11
    /// of the int's 32 bits.
    /// </summary>
    private int _mask0 = 0;

    public override int ID
    {
        get
        {
            // The bit is set before the lookup runs, so if GetLuaTableValueTemplete throws, the
            // flag stays set and later reads return _ID as it stands without trying the table
            // again.
            if ((_mask0 & 1) == 0) { _mask0 |= 1; _ID = GetLuaTableValueTemplete<int>(_lt, "ID"); }
            return _ID;
        }
        // Marking the bit here matters: without it, the first get after a set would see the bit
        // clear and overwrite the assigned value with the one from _lt.
        set { if ((_mask0 & 1) == 0) { _mask0 |= 1; } _ID = value; }
    }

    private string _Name;
    public string Name
    {
        get
        {
            if ((_mask0 & 2) == 0) { _mask0 |= 2; _Name = GetLuaTableString(_lt, "Name"); }
            return _Name;
        }
        set { if ((_mask0 & 2) == 0) { _mask0 |= 2; } _Name = value; }
    }

    private int _CurExp;
    public int CurExp
    {
        get
        {
            if ((_mask0 & 4) == 0) { _mask0 |= 4; _CurExp = GetLuaTableValueTemplete<int>(_lt, "CurExp"); }
            return _CurExp;
        }
        set { if ((_mask0 & 4) == 0) { _mask0 |= 4; } _CurExp = value; }
    }

    private int _Exp;
    public int Exp
    {
        get
        {
            if ((_mask0 & 8) == 0) { _mask0 |= 8; _Exp = GetLuaTableValueTemplete<int>(_lt, "Exp"); }
            return _Exp;
        }
        set { if ((_mask0 & 8) == 0) { _mask0 |= 8; } _Exp = value; }
    }

    private string _UseItems;
    public string UseItems
    {
        get
        {
            // Kept as a raw string; any structure inside it is not parsed here and is left to
            // whoever reads the property.
            if ((_mask0 & 16) == 0) { _mask0 |= 16; _UseItems = GetLuaTableString(_lt, "UseItems"); }
            return _UseItems;
        }
        set { if ((_mask0 & 16) == 0) { _mask0 |= 16; } _UseItems = value; }
    }

    private string _EffectString1;
    public string EffectString1
    {
        get
        {
            if ((_mask0 & 32) == 0) { _mask0 |= 32; _EffectString1 = GetLuaTableString(_lt, "EffectString1"); }
            return _EffectString1;
        }
        set { if ((_mask0 & 32) == 0) { _mask0 |= 32; } _EffectString1 = value; }
    }

    private string _EffectString2;
    public string EffectString2
    {
        get
        {
            if ((_mask0 & 64) == 0) { _mask0 |= 64; _EffectString2 = GetLuaTableString(_lt, "EffectString2"); }
            return _EffectString2;
        }
        set { if ((_mask0 & 64) == 0) { _mask0 |= 64; } _EffectString2 = value; }
    }

    private string _EffectString3;
    public string EffectString3
    {
        get
        {
            if ((_mask0 & 128) == 0) { _mask0 |= 128; _EffectString3 = GetLuaTableString(_lt, "EffectString3"); }
            return _EffectString3;
        }
        set { if ((_mask0 & 128) == 0) { _mask0 |= 128; } _EffectString3 = value; }
    }

    private string _EffectString4;
    public string EffectString4
    {
        get
        {
            if ((_mask0 & 256) == 0) { _mask0 |= 256; _EffectString4 = GetLuaTableString(_lt, "EffectString4"); }
            return _EffectString4;
        }
        set { if ((_mask0 & 256) == 0) { _mask0 |= 256; } _EffectString4 = value; }
    }

    private string _EffectString5;
    public string EffectString5
    {
        get
        {
            if ((_mask0 & 512) == 0) { _mask0 |= 512; _EffectString5 = GetLuaTableString(_lt, "EffectString5"); }
            return _EffectString5;
        }
        set { if ((_mask0 & 512) == 0) { _mask0 |= 512; } _EffectString5 = value; }
    }

    private string _EffectString6;
    public string EffectString6
    {
        get
        {
            // 1024 is 1<<10, the eleventh and highest flag this class uses; a new property would
            // take 2048.
            if ((_mask0 & 1024) == 0) { _mask0 |= 1024; _EffectString6 = GetLuaTableString(_lt, "EffectString6"); }
            return _EffectString6;
        }
        set { if ((_mask0 & 1024) == 0) { _mask0 |= 1024; } _EffectString6 = value; }
    }


}
