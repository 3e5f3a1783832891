//此文件为自动生成，禁止手工修改  
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Lazily reads one config row with ID, FashionId, Star and CareerTransferNum as ints, and
/// attribute and Cost as nested int lists. Each getter tests its own bit of _mask0 (ID at bit 0,
/// then bits 1 to 5 in declaration order). It reads the matching key from _lt only on the first
/// access and stores the result, so later reads skip the table. Setters set the same bit, so
/// writing a value first means the table column is never consulted.
/// </summary>
public class ConfigFashionheadiconstar : ConfigBase
{
    private int _mask0;
    public override int ID
    {
        get
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0 += 1;
                // Only this first read calls into the Lua table. No shown code clears the bit, so
                // the branch is not taken again on this instance.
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
                _attribute = GetLuaTable2DListTemplete<int>(_lt, "attribute");
            }
            // The cached list is shared by every caller, so editing it in place changes what this
            // row reports afterwards.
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
    private int _CareerTransferNum;
    public int CareerTransferNum
    {
        get
        {
            if ((_mask0 >> 5 & 1) == 0 )
            {
                _mask0 += 1 << 5;
                // CareerTransferNum takes bit 5, the last one here, so a fully loaded row has
                // _mask0 equal to 63.
                _CareerTransferNum = GetLuaTableValueTemplete<int>(_lt, "CareerTransferNum");
            }
            return _CareerTransferNum;
        }
        set
        {
            if ((_mask0 >> 5 & 1) == 0 )
            {
                _mask0 += 1 << 5;
            }
            _CareerTransferNum = value;
        }
    }
}
