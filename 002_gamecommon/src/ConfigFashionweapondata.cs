//此文件为自动生成，禁止手工修改  
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Exposes one config row with ten columns read lazily from _lt: ID, Quality and IsDefault as ints,
/// Name and Icon as strings, three nested string lists for dye data, and attribute and ClothCost as
/// nested int lists. A getter tests its bit in _mask0, from bit 0 for ID up to bit 9 for IsDefault
/// in declaration order. It loads the key of the same name while that bit is clear, then returns
/// the cached field. Setters set the bit too, so a later load never replaces an assigned value.
/// </summary>
public class ConfigFashionweapondata : ConfigBase
{
    /// <summary>
    /// With all ten flags set the value is 1023. For instance, 0b0000010001 (17) means only ID and
    /// DyeData have been filled.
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
    private string _Icon;
    public string Icon
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0 )
            {
                _mask0 += 1 << 2;
                _Icon = GetLuaTableString(_lt, "Icon");
            }
            return _Icon;
        }
        set
        {
            if ((_mask0 >> 2 & 1) == 0 )
            {
                _mask0 += 1 << 2;
            }
            _Icon = value;
        }
    }
    private int _Quality;
    public int Quality
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0 )
            {
                _mask0 += 1 << 3;
                // Quality uses bit 3 (value 8). Reading it alone on a new instance leaves _mask0
                // at 8.
                _Quality = GetLuaTableValueTemplete<int>(_lt, "Quality");
            }
            return _Quality;
        }
        set
        {
            if ((_mask0 >> 3 & 1) == 0 )
            {
                _mask0 += 1 << 3;
            }
            _Quality = value;
        }
    }
    private List<List<string>> _DyeData;
    public List<List<string>> DyeData
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0 )
            {
                _mask0 += 1 << 4;
                // Each nested string list is built on first access and then shared. Mutating an
                // inner list changes it for every later reader of this row.
                _DyeData = GetLuaTable2DListTemplete<string>(_lt, "DyeData");
            }
            return _DyeData;
        }
        set
        {
            if ((_mask0 >> 4 & 1) == 0 )
            {
                _mask0 += 1 << 4;
            }
            _DyeData = value;
        }
    }
    private List<List<string>> _UIEffectDyeData;
    public List<List<string>> UIEffectDyeData
    {
        get
        {
            if ((_mask0 >> 5 & 1) == 0 )
            {
                _mask0 += 1 << 5;
                _UIEffectDyeData = GetLuaTable2DListTemplete<string>(_lt, "UIEffectDyeData");
            }
            return _UIEffectDyeData;
        }
        set
        {
            // Assigning UIEffectDyeData before reading it sets bit 5 and skips the table entirely,
            // even if the assigned value is null.
            if ((_mask0 >> 5 & 1) == 0 )
            {
                _mask0 += 1 << 5;
            }
            _UIEffectDyeData = value;
        }
    }
    private List<List<string>> _ModelEffectDyeData;
    public List<List<string>> ModelEffectDyeData
    {
        get
        {
            if ((_mask0 >> 6 & 1) == 0 )
            {
                _mask0 += 1 << 6;
                _ModelEffectDyeData = GetLuaTable2DListTemplete<string>(_lt, "ModelEffectDyeData");
            }
            return _ModelEffectDyeData;
        }
        set
        {
            if ((_mask0 >> 6 & 1) == 0 )
            {
                _mask0 += 1 << 6;
            }
            _ModelEffectDyeData = value;
        }
    }
    private List<List<int>> _attribute;
    public List<List<int>> attribute
    {
        get
        {
            if ((_mask0 >> 7 & 1) == 0 )
            {
                _mask0 += 1 << 7;
                // attribute and ClothCost, at bits 7 and 8, hold nested int lists and are cached
                // under flag values 128 and 256.
                _attribute = GetLuaTable2DListTemplete<int>(_lt, "attribute");
            }
            return _attribute;
        }
        set
        {
            if ((_mask0 >> 7 & 1) == 0 )
            {
                _mask0 += 1 << 7;
            }
            _attribute = value;
        }
    }
    private List<List<int>> _ClothCost;
    public List<List<int>> ClothCost
    {
        get
        {
            if ((_mask0 >> 8 & 1) == 0 )
            {
                _mask0 += 1 << 8;
                _ClothCost = GetLuaTable2DListTemplete<int>(_lt, "ClothCost");
            }
            return _ClothCost;
        }
        set
        {
            if ((_mask0 >> 8 & 1) == 0 )
            {
                _mask0 += 1 << 8;
            }
            _ClothCost = value;
        }
    }
    private int _IsDefault;
    public int IsDefault
    {
        get
        {
            if ((_mask0 >> 9 & 1) == 0 )
            {
                _mask0 += 1 << 9;
                // IsDefault is returned as the raw int stored in the table, with no conversion to
                // bool here.
                _IsDefault = GetLuaTableValueTemplete<int>(_lt, "IsDefault");
            }
            return _IsDefault;
        }
        set
        {
            if ((_mask0 >> 9 & 1) == 0 )
            {
                _mask0 += 1 << 9;
            }
            _IsDefault = value;
        }
    }
}
