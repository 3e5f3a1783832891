//此文件为自动生成，禁止手工修改  
using System;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Wraps one row of a Lua config table whose eight columns are read on demand: ID, HeadIcon,
/// HeadIcon2, Name, itemId, RealItemId, IsHiding and StarLimit. String columns go through
/// GetLuaTableString and int columns through GetLuaTableValueTemplete&lt;int&gt;, with the property
/// name as the table key. Bits 0 to 7 of _mask0 follow that order, and a getter loads only while
/// its bit is clear. A setter sets the bit too, so an assigned value wins over the table for the
/// life of the object.
/// </summary>
public class ConfigFashionheadicon : ConfigBase
{
    /// <summary>
    /// Holds eight flags, so its value ranges from 0 to 255. For example, 0b10000011 means ID,
    /// HeadIcon and StarLimit are cached.
    /// </summary>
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
            _ID = value;
        }
    }
    private string _HeadIcon;
    public string HeadIcon
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0 )
            {
                _mask0 += 1 << 1;
                _HeadIcon = GetLuaTableString(_lt, "HeadIcon");
            }
            return _HeadIcon;
        }
        set
        {
            if ((_mask0 >> 1 & 1) == 0 )
            {
                _mask0 += 1 << 1;
            }
            _HeadIcon = value;
        }
    }
    private string _HeadIcon2;
    public string HeadIcon2
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0 )
            {
                _mask0 += 1 << 2;
                // HeadIcon2 is a separate key with its own bit 2, loaded independently of
                // HeadIcon.
                _HeadIcon2 = GetLuaTableString(_lt, "HeadIcon2");
            }
            return _HeadIcon2;
        }
        set
        {
            if ((_mask0 >> 2 & 1) == 0 )
            {
                _mask0 += 1 << 2;
            }
            _HeadIcon2 = value;
        }
    }
    private string _Name;
    public string Name
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0 )
            {
                _mask0 += 1 << 3;
                _Name = GetLuaTableString(_lt, "Name");
            }
            return _Name;
        }
        set
        {
            if ((_mask0 >> 3 & 1) == 0 )
            {
                _mask0 += 1 << 3;
            }
            _Name = value;
        }
    }
    private int _itemId;
    public int itemId
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0 )
            {
                _mask0 += 1 << 4;
                _itemId = GetLuaTableValueTemplete<int>(_lt, "itemId");
            }
            return _itemId;
        }
        set
        {
            if ((_mask0 >> 4 & 1) == 0 )
            {
                _mask0 += 1 << 4;
            }
            _itemId = value;
        }
    }
    private int _RealItemId;
    public int RealItemId
    {
        get
        {
            if ((_mask0 >> 5 & 1) == 0 )
            {
                _mask0 += 1 << 5;
                // itemId and RealItemId are read from two distinct keys and cached under bits 4
                // and 5, so one can be set without touching the other.
                _RealItemId = GetLuaTableValueTemplete<int>(_lt, "RealItemId");
            }
            return _RealItemId;
        }
        set
        {
            if ((_mask0 >> 5 & 1) == 0 )
            {
                _mask0 += 1 << 5;
            }
            _RealItemId = value;
        }
    }
    private int _IsHiding;
    public int IsHiding
    {
        get
        {
            if ((_mask0 >> 6 & 1) == 0 )
            {
                _mask0 += 1 << 6;
                _IsHiding = GetLuaTableValueTemplete<int>(_lt, "IsHiding");
            }
            return _IsHiding;
        }
        set
        {
            if ((_mask0 >> 6 & 1) == 0 )
            {
                _mask0 += 1 << 6;
            }
            _IsHiding = value;
        }
    }
    private int _StarLimit;
    public int StarLimit
    {
        get
        {
            if ((_mask0 >> 7 & 1) == 0 )
            {
                _mask0 += 1 << 7;
                // Bit 7 is the last flag. On an instance where every other property has already
                // been read, _mask0 equals 255 after this line runs.
                _StarLimit = GetLuaTableValueTemplete<int>(_lt, "StarLimit");
            }
            return _StarLimit;
        }
        set
        {
            if ((_mask0 >> 7 & 1) == 0 )
            {
                _mask0 += 1 << 7;
            }
            _StarLimit = value;
        }
    }
}
