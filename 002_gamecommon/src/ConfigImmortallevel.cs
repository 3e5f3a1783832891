/*
 * Holds one record with ID, NeedExp, AllExp and AttrList. Each is fetched from _lt by string key
 * on its first get and cached behind one bit of _mask0. A setter marks the same bit, so assigning
 * before reading keeps the assigned value and skips the fetch.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConfigImmortallevel : ConfigBase
{
    public override int ID
    {
        get
        {
            if ((_mask0 & (1 << 0)) == 0)
            {
                _mask0 += (1 << 0);
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set
        {
            if ((_mask0 & (1 << 0)) == 0)
            {
                _mask0 += (1 << 0);
            }
            _ID = value;
        }
    }

    public int NeedExp
    {
        get
        {
            if ((_mask0 & (1 << 1)) == 0)
            {
                _mask0 += (1 << 1);
                // Only the first get calls the helper; later reads return _NeedExp as cached.
                _NeedExp = this.GetLuaTableValueTemplete<int>(_lt, "NeedExp");
            }
            return _NeedExp;
        }
        set
        {
            if ((_mask0 & (1 << 1)) == 0)
            {
                _mask0 += (1 << 1);
            }
            _NeedExp = value;
        }
    }

    public int AllExp
    {
        get
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 += (1 << 2);
                _AllExp = this.GetLuaTableValueTemplete<int>(_lt, "AllExp");
            }
            return _AllExp;
        }
        set
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 += (1 << 2);
            }
            _AllExp = value;
        }
    }

    public List<List<int>> AttrList
    {
        get
        {
            if ((_mask0 & (1 << 3)) == 0)
            {
                _mask0 += (1 << 3);
                _AttrList = this.GetLuaTable2DListTemplete<int>(_lt, "AttrList");
            }
            return _AttrList;
        }
        set
        {
            if ((_mask0 & (1 << 3)) == 0)
            {
                _mask0 += (1 << 3);
            }
            _AttrList = value;
        }
    }

    /// <summary>
    /// Bits 0 to 3 track ID, NeedExp, AllExp and AttrList. A value of 15 means all four are loaded
    /// or assigned, and no further reads of _lt happen for this object.
    /// </summary>
    private int _mask0;

    private int _NeedExp;

    private int _AllExp;

    private List<List<int>> _AttrList;
}
