//此文件为自动生成，禁止手工修改  
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Lazily reads one config row: ID, FashionId and Star as ints, and attribute and Cost as nested
/// int lists. Each property owns one bit of _mask0, from ID at bit 0 through Cost at bit 4. It
/// fetches its key from _lt only while that bit is clear, then returns the cached field.
/// </summary>
public class ConfigFashionheadbgstar : ConfigBase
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
    private int _FashionId;
    public int FashionId
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0 )
            {
                _mask0 += 1 << 1;
                _FashionId = GetLuaTableValueTemplete<int>(_lt, "FashionId");
            }
            return _FashionId;
        }
        set
        {
            if ((_mask0 >> 1 & 1) == 0 )
            {
                // Setting FashionId marks bit 1, so the lazy load in the getter is skipped from
                // then on.
                _mask0 += 1 << 1;
            }
            _FashionId = value;
        }
    }
    private int _Star;
    public int Star
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0 )
            {
                _mask0 += 1 << 2;
                _Star = GetLuaTableValueTemplete<int>(_lt, "Star");
            }
            return _Star;
        }
        set
        {
            if ((_mask0 >> 2 & 1) == 0 )
            {
                _mask0 += 1 << 2;
            }
            _Star = value;
        }
    }
    private List<List<int>> _attribute;
    public List<List<int>> attribute
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0 )
            {
                _mask0 += 1 << 3;
                // The nested list is built once, on the first read. Later reads hand out the same
                // object rather than rebuilding it.
                _attribute = GetLuaTable2DListTemplete<int>(_lt, "attribute");
            }
            return _attribute;
        }
        set
        {
            if ((_mask0 >> 3 & 1) == 0 )
            {
                _mask0 += 1 << 3;
            }
            _attribute = value;
        }
    }
    private List<List<int>> _Cost;
    public List<List<int>> Cost
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0 )
            {
                _mask0 += 1 << 4;
                // Cost reads the key "Cost" under bit 4. For example, with _mask0 = 15 every other
                // column is cached and only this one still goes to the table.
                _Cost = GetLuaTable2DListTemplete<int>(_lt, "Cost");
            }
            return _Cost;
        }
        set
        {
            if ((_mask0 >> 4 & 1) == 0 )
            {
                _mask0 += 1 << 4;
            }
            _Cost = value;
        }
    }
}
