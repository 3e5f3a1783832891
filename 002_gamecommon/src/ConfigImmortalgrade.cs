/*
 * Exposes one record of ConfigBase data as properties that each load from _lt on their first read
 * and then return a cached value. Each property owns one bit of _mask0. The getter checks the bit;
 * if it is clear, the getter sets it and fetches the value by its string key through a ConfigBase
 * helper, and later reads skip the fetch. Setters set the same bit before storing, so a value
 * assigned before any read is never replaced by the entry in _lt.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConfigImmortalgrade : ConfigBase
{
    public override int ID
    {
        get
        {
            // Bit 0 belongs to ID. The check has just shown the bit is clear, so += sets exactly
            // that bit, just as |= would.
            if ((_mask0 & (1 << 0)) == 0)
            {
                _mask0 += (1 << 0);
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set
        {
            // Marking the bit here stops a later get from replacing the assigned value with the
            // one in _lt.
            if ((_mask0 & (1 << 0)) == 0)
            {
                _mask0 += (1 << 0);
            }
            _ID = value;
        }
    }

    public string Name
    {
        get
        {
            if ((_mask0 & (1 << 1)) == 0)
            {
                _mask0 += (1 << 1);
                _Name = GetLuaTableString(_lt, "Name");
            }
            return _Name;
        }
        set
        {
            if ((_mask0 & (1 << 1)) == 0)
            {
                _mask0 += (1 << 1);
            }
            _Name = value;
        }
    }

    public List<List<int>> Consumables
    {
        get
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 += (1 << 2);
                // The getter returns the cached list itself, so changes a caller makes to it are
                // seen by every later read of Consumables.
                _Consumables = this.GetLuaTable2DListTemplete<int>(_lt, "Consumables");
            }
            return _Consumables;
        }
        set
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 += (1 << 2);
            }
            _Consumables = value;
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

    public int NewAppearance
    {
        get
        {
            if ((_mask0 & (1 << 4)) == 0)
            {
                _mask0 += (1 << 4);
                _NewAppearance = this.GetLuaTableValueTemplete<int>(_lt, "NewAppearance");
            }
            return _NewAppearance;
        }
        set
        {
            if ((_mask0 & (1 << 4)) == 0)
            {
                _mask0 += (1 << 4);
            }
            _NewAppearance = value;
        }
    }

    public List<int> AppearanceList
    {
        get
        {
            if ((_mask0 & (1 << 5)) == 0)
            {
                _mask0 += (1 << 5);
                _AppearanceList = this.GetLuaTable1DListTemplete<int>(_lt, "AppearanceList");
            }
            return _AppearanceList;
        }
        set
        {
            if ((_mask0 & (1 << 5)) == 0)
            {
                _mask0 += (1 << 5);
            }
            _AppearanceList = value;
        }
    }

    /// <summary>
    /// _mask0 records which properties are filled. Bits 0 to 5 map to ID, Name, Consumables,
    /// AttrList, NewAppearance and AppearanceList, so after reading ID and AttrList it holds 1 + 8
    /// = 9.
    /// </summary>
    private int _mask0;

    private string _Name;

    private List<List<int>> _Consumables;

    private List<List<int>> _AttrList;

    private int _NewAppearance;

    private List<int> _AppearanceList;
}
