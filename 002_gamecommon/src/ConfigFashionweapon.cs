//此文件为自动生成，禁止手工修改  
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Wraps one row of a Lua config table and exposes twelve columns, each loaded from _lt on first
/// read and cached in a backing field. The value type picks the reader: GetLuaTableString for
/// strings, GetLuaTableValueTemplete for int and float scalars, and GetLuaTable1DListTemplete for
/// the int, float and string lists. Bits 0 to 11 of _mask0 follow declaration order from ID to
/// IsHiding, and a getter loads while its bit is clear. A setter sets the bit as well, so assigned
/// values are kept over table values.
/// </summary>
public class ConfigFashionweapon : ConfigBase
{
    /// <summary>
    /// Twelve flags fit easily in an int. With every property read, the value is 4095 (2^12 - 1).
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
    private string _Name;
    public string Name
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0 )
            {
                _mask0 += 1 << 1;
                _Name = GetLuaTableString(_lt, "Name");
            }
            return _Name;
        }
        set
        {
            if ((_mask0 >> 1 & 1) == 0 )
            {
                _mask0 += 1 << 1;
            }
            _Name = value;
        }
    }
    private int _itemId;
    public int itemId
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0 )
            {
                _mask0 += 1 << 2;
                _itemId = GetLuaTableValueTemplete<int>(_lt, "itemId");
            }
            return _itemId;
        }
        set
        {
            if ((_mask0 >> 2 & 1) == 0 )
            {
                _mask0 += 1 << 2;
            }
            _itemId = value;
        }
    }
    private int _RealItemId;
    public int RealItemId
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0 )
            {
                _mask0 += 1 << 3;
                _RealItemId = GetLuaTableValueTemplete<int>(_lt, "RealItemId");
            }
            return _RealItemId;
        }
        set
        {
            if ((_mask0 >> 3 & 1) == 0 )
            {
                _mask0 += 1 << 3;
            }
            _RealItemId = value;
        }
    }
    private List<int> _dressID;
    public List<int> dressID
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0 )
            {
                _mask0 += 1 << 4;
                // dressID comes back as a flat list of ints. The same list object is returned on
                // each later read, so in-place edits persist.
                _dressID = GetLuaTable1DListTemplete<int>(_lt, "dressID");
            }
            return _dressID;
        }
        set
        {
            if ((_mask0 >> 4 & 1) == 0 )
            {
                _mask0 += 1 << 4;
            }
            _dressID = value;
        }
    }
    private int _modelPath;
    public int modelPath
    {
        get
        {
            if ((_mask0 >> 5 & 1) == 0 )
            {
                _mask0 += 1 << 5;
                // modelPath and UImodelPath are read as ints, not strings, so callers get whatever
                // number the table stores under these keys.
                _modelPath = GetLuaTableValueTemplete<int>(_lt, "modelPath");
            }
            return _modelPath;
        }
        set
        {
            if ((_mask0 >> 5 & 1) == 0 )
            {
                _mask0 += 1 << 5;
            }
            _modelPath = value;
        }
    }
    private int _UImodelPath;
    public int UImodelPath
    {
        get
        {
            if ((_mask0 >> 6 & 1) == 0 )
            {
                _mask0 += 1 << 6;
                _UImodelPath = GetLuaTableValueTemplete<int>(_lt, "UImodelPath");
            }
            return _UImodelPath;
        }
        set
        {
            if ((_mask0 >> 6 & 1) == 0 )
            {
                _mask0 += 1 << 6;
            }
            _UImodelPath = value;
        }
    }
    private float _Scale;
    public float Scale
    {
        get
        {
            if ((_mask0 >> 7 & 1) == 0 )
            {
                _mask0 += 1 << 7;
                // Scale is the only float scalar here and uses GetLuaTableValueTemplete<float>.
                // Its cache flag is bit 7, that is, value 128.
                _Scale = GetLuaTableValueTemplete<float>(_lt, "Scale");
            }
            return _Scale;
        }
        set
        {
            if ((_mask0 >> 7 & 1) == 0 )
            {
                _mask0 += 1 << 7;
            }
            _Scale = value;
        }
    }
    private List<float> _Offset;
    public List<float> Offset
    {
        get
        {
            if ((_mask0 >> 8 & 1) == 0 )
            {
                _mask0 += 1 << 8;
                // Offset is a float list read once. Its length is whatever the table holds, since
                // nothing here checks it.
                _Offset = GetLuaTable1DListTemplete<float>(_lt, "Offset");
            }
            return _Offset;
        }
        set
        {
            if ((_mask0 >> 8 & 1) == 0 )
            {
                _mask0 += 1 << 8;
            }
            _Offset = value;
        }
    }
    private string _colorPic;
    public string colorPic
    {
        get
        {
            if ((_mask0 >> 9 & 1) == 0 )
            {
                _mask0 += 1 << 9;
                // colorPic, at bit 9 (value 512), is fetched once and not re-read from _lt after
                // that.
                _colorPic = GetLuaTableString(_lt, "colorPic");
            }
            return _colorPic;
        }
        set
        {
            if ((_mask0 >> 9 & 1) == 0 )
            {
                _mask0 += 1 << 9;
            }
            _colorPic = value;
        }
    }
    private List<string> _weaponNode;
    public List<string> weaponNode
    {
        get
        {
            if ((_mask0 >> 10 & 1) == 0 )
            {
                _mask0 += 1 << 10;
                // weaponNode uses the generic list reader with string as its element type, while
                // single strings such as colorPic use GetLuaTableString.
                _weaponNode = GetLuaTable1DListTemplete<string>(_lt, "weaponNode");
            }
            return _weaponNode;
        }
        set
        {
            if ((_mask0 >> 10 & 1) == 0 )
            {
                _mask0 += 1 << 10;
            }
            _weaponNode = value;
        }
    }
    private int _IsHiding;
    public int IsHiding
    {
        get
        {
            if ((_mask0 >> 11 & 1) == 0 )
            {
                _mask0 += 1 << 11;
                // IsHiding takes bit 11 (value 2048), the highest flag in this class.
                _IsHiding = GetLuaTableValueTemplete<int>(_lt, "IsHiding");
            }
            return _IsHiding;
        }
        set
        {
            if ((_mask0 >> 11 & 1) == 0 )
            {
                _mask0 += 1 << 11;
            }
            _IsHiding = value;
        }
    }
}
