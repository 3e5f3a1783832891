//此文件为自动生成，禁止手工修改  
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Lazily reads one config row from _lt: two int values, plus AttributeList and AttributeRate,
/// which come back as nested int lists through GetLuaTable2DListTemplete. Each property checks its
/// own bit in _mask0, from bit 0 for ID up to bit 4 for AttributeRate. It fetches from the table
/// once and then serves the cached field.
/// </summary>
public class ConfigFashiondresswardrobe : ConfigBase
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
            _ID = value;
        }
    }
    private int _NeedExp;
    public int NeedExp
    {
        get
        {
            // Shift binds tighter than &, so this is (_mask0 >> 1) & 1 and tests bit 1 alone. With
            // _mask0 = 5 (bits 0 and 2), 5 >> 1 is 2 and 2 & 1 is 0, so NeedExp is still loaded.
            if ((_mask0 >> 1 & 1) == 0 )
            {
                _mask0 += 1 << 1;
                _NeedExp = GetLuaTableValueTemplete<int>(_lt, "NeedExp");
            }
            return _NeedExp;
        }
        set
        {
            if ((_mask0 >> 1 & 1) == 0 )
            {
                _mask0 += 1 << 1;
            }
            _NeedExp = value;
        }
    }
    private int _NeedExpTotal;
    public int NeedExpTotal
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0 )
            {
                _mask0 += 1 << 2;
                _NeedExpTotal = GetLuaTableValueTemplete<int>(_lt, "NeedExpTotal");
            }
            return _NeedExpTotal;
        }
        set
        {
            if ((_mask0 >> 2 & 1) == 0 )
            {
                _mask0 += 1 << 2;
            }
            _NeedExpTotal = value;
        }
    }
    private List<List<int>> _AttributeList;
    public List<List<int>> AttributeList
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0 )
            {
                _mask0 += 1 << 3;
                _AttributeList = GetLuaTable2DListTemplete<int>(_lt, "AttributeList");
            }
            // Every later read returns this same list object, so changes a caller makes to it stay
            // visible to all other readers of this row.
            return _AttributeList;
        }
        set
        {
            // Assigning any value, even null, sets bit 3, so the table value for AttributeList is
            // never fetched afterwards.
            if ((_mask0 >> 3 & 1) == 0 )
            {
                _mask0 += 1 << 3;
            }
            _AttributeList = value;
        }
    }
    private List<List<int>> _AttributeRate;
    public List<List<int>> AttributeRate
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0 )
            {
                _mask0 += 1 << 4;
                _AttributeRate = GetLuaTable2DListTemplete<int>(_lt, "AttributeRate");
            }
            return _AttributeRate;
        }
        set
        {
            if ((_mask0 >> 4 & 1) == 0 )
            {
                _mask0 += 1 << 4;
            }
            _AttributeRate = value;
        }
    }
}
