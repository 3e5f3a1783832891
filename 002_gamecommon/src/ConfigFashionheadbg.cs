//此文件为自动生成，禁止手工修改  
using System;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Exposes one row of a Lua config table with ID, HeadBgRes, Name, itemId, IsHiding and StarLimit,
/// each loaded from _lt on first access and cached. Strings are read through GetLuaTableString and
/// ints through GetLuaTableValueTemplete&lt;int&gt;, each keyed by its property name. Bits 0 to 5
/// of _mask0 follow the property order and mark which fields are already filled, whether by a load
/// or by a setter.
/// </summary>
public class ConfigFashionheadbg : ConfigBase
{
    private int _mask0;
    public override int ID
    {
        get
        {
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
            // A write before any read means the table's ID is never fetched for this instance.
            _ID = value;
        }
    }
    private string _HeadBgRes;
    public string HeadBgRes
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0 )
            {
                _mask0 += 1 << 1;
                // This is the only place HeadBgRes is fetched, so once bit 1 is set, a later
                // change to _lt is not seen here.
                _HeadBgRes = GetLuaTableString(_lt, "HeadBgRes");
            }
            return _HeadBgRes;
        }
        set
        {
            if ((_mask0 >> 1 & 1) == 0 )
            {
                _mask0 += 1 << 1;
            }
            _HeadBgRes = value;
        }
    }
    private string _Name;
    public string Name
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0 )
            {
                _mask0 += 1 << 2;
                _Name = GetLuaTableString(_lt, "Name");
            }
            return _Name;
        }
        set
        {
            if ((_mask0 >> 2 & 1) == 0 )
            {
                _mask0 += 1 << 2;
            }
            _Name = value;
        }
    }
    private int _itemId;
    public int itemId
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0 )
            {
                _mask0 += 1 << 3;
                _itemId = GetLuaTableValueTemplete<int>(_lt, "itemId");
            }
            return _itemId;
        }
        set
        {
            if ((_mask0 >> 3 & 1) == 0 )
            {
                _mask0 += 1 << 3;
            }
            _itemId = value;
        }
    }
    private int _IsHiding;
    public int IsHiding
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0 )
            {
                _mask0 += 1 << 4;
                // IsHiding is stored as a raw int, not a bool, so whatever value the table holds
                // is returned unchanged.
                _IsHiding = GetLuaTableValueTemplete<int>(_lt, "IsHiding");
            }
            return _IsHiding;
        }
        set
        {
            if ((_mask0 >> 4 & 1) == 0 )
            {
                _mask0 += 1 << 4;
            }
            _IsHiding = value;
        }
    }
    private int _StarLimit;
    public int StarLimit
    {
        get
        {
            if ((_mask0 >> 5 & 1) == 0 )
            {
                _mask0 += 1 << 5;
                // StarLimit uses bit 5, the highest bit this class needs, so _mask0 reaches 63
                // once every property has been read or set.
                _StarLimit = GetLuaTableValueTemplete<int>(_lt, "StarLimit");
            }
            return _StarLimit;
        }
        set
        {
            if ((_mask0 >> 5 & 1) == 0 )
            {
                _mask0 += 1 << 5;
            }
            _StarLimit = value;
        }
    }
}
