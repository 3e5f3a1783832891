/*
 * Represents one record keyed by ID with ImmortalId, Lv, NeedLevel and two list-of-lists fields,
 * Costs and AttrList. Every property is lazy: the first get sets its bit in _mask0 and reads the
 * value from _lt under a key spelled like the property. Every later get returns the stored field.
 * Setting a property marks its bit too, so the assigned value overrides the entry in _lt for this
 * object from then on.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConfigImmortaltransconfig : ConfigBase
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

    public int ImmortalId
    {
        get
        {
            if ((_mask0 & (1 << 1)) == 0)
            {
                _mask0 += (1 << 1);
                _ImmortalId = this.GetLuaTableValueTemplete<int>(_lt, "ImmortalId");
            }
            return _ImmortalId;
        }
        set
        {
            if ((_mask0 & (1 << 1)) == 0)
            {
                _mask0 += (1 << 1);
            }
            _ImmortalId = value;
        }
    }

    public int Lv
    {
        get
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 += (1 << 2);
                // The string key is written out separately from the property name; renaming the
                // property does not change which key is looked up.
                _Lv = this.GetLuaTableValueTemplete<int>(_lt, "Lv");
            }
            return _Lv;
        }
        set
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 += (1 << 2);
            }
            _Lv = value;
        }
    }

    public int NeedLevel
    {
        get
        {
            if ((_mask0 & (1 << 3)) == 0)
            {
                _mask0 += (1 << 3);
                _NeedLevel = this.GetLuaTableValueTemplete<int>(_lt, "NeedLevel");
            }
            return _NeedLevel;
        }
        set
        {
            if ((_mask0 & (1 << 3)) == 0)
            {
                _mask0 += (1 << 3);
            }
            _NeedLevel = value;
        }
    }

    public List<List<int>> Costs
    {
        get
        {
            if ((_mask0 & (1 << 4)) == 0)
            {
                _mask0 += (1 << 4);
                // Costs is read as a two-level list of ints. The getter returns the cached outer
                // list, so edits a caller makes to it or its inner lists persist across later
                // reads.
                _Costs = this.GetLuaTable2DListTemplete<int>(_lt, "Costs");
            }
            return _Costs;
        }
        set
        {
            if ((_mask0 & (1 << 4)) == 0)
            {
                _mask0 += (1 << 4);
            }
            _Costs = value;
        }
    }

    public List<List<int>> AttrList
    {
        get
        {
            if ((_mask0 & (1 << 5)) == 0)
            {
                _mask0 += (1 << 5);
                _AttrList = this.GetLuaTable2DListTemplete<int>(_lt, "AttrList");
            }
            return _AttrList;
        }
        set
        {
            if ((_mask0 & (1 << 5)) == 0)
            {
                _mask0 += (1 << 5);
            }
            _AttrList = value;
        }
    }

    /// <summary>
    /// Six bits are in use, 0 through 5 in declaration order. With all six loaded, _mask0 equals 63
    /// (1+2+4+8+16+32).
    /// </summary>
    private int _mask0;

    private int _ImmortalId;

    private int _Lv;

    private int _NeedLevel;

    private List<List<int>> _Costs;

    private List<List<int>> _AttrList;
}
