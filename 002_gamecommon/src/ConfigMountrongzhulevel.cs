/*
 * Each instance wraps one row of a Lua config table and exposes its columns ID, ItemId, Name,
 * Level, Cost and AttriList as lazily loaded properties. `_mask0` is the single piece of state
 * shared by all getters and setters. A property's first get reads its key from `_lt` and caches
 * the result, while a set fills the cache directly, so `_lt` is never consulted for that key
 * again.
 */
using System.Collections.Generic;

/// <summary>
/// 坐骑熔铸炉等级
/// </summary>
public class ConfigMountrongzhulevel : ConfigBase
{
    /// <summary>
    /// Flag bits are 1 ID, 2 ItemId, 4 Name, 8 Level, 16 Cost and 32 AttriList. For example, a mask
    /// of 18 (2 + 16) means ItemId and Cost are cached and the other four will still be read from
    /// `_lt`.
    /// </summary>
    private int _mask0;
    private int _ItemId;
    private string _Name;
    private int _Level;
    private int _Cost;
    private List<List<int>> _AttriList;

    public override int ID
    {
        get
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0 |= 1;
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set { _mask0 |= 1; _ID = value; }
    }

    /// <summary>
    /// 对应材料
    /// </summary>
    public int ItemId
    {
        get
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 |= 2;
                _ItemId = this.GetLuaTableValueTemplete<int>(_lt, "ItemId");
            }
            return _ItemId;
        }
        set { _mask0 |= 2; _ItemId = value; }
    }

    /// <summary>
    /// 熔铸炉名称
    /// </summary>
    public string Name
    {
        get
        {
            if ((_mask0 & 4) == 0)
            {
                _mask0 |= 4;
                // Strings go through `GetLuaTableString` rather than the generic value reader that
                // the int columns use.
                _Name = GetLuaTableString(_lt, "Name");
            }
            return _Name;
        }
        set { _mask0 |= 4; _Name = value; }
    }

    /// <summary>
    /// 等级
    /// </summary>
    public int Level
    {
        get
        {
            if ((_mask0 & 8) == 0)
            {
                _mask0 |= 8;
                _Level = this.GetLuaTableValueTemplete<int>(_lt, "Level");
            }
            return _Level;
        }
        set { _mask0 |= 8; _Level = value; }
    }

    /// <summary>
    /// 升级花费
    /// </summary>
    public int Cost
    {
        get
        {
            if ((_mask0 & 16) == 0)
            {
                _mask0 |= 16;
                // Here Cost is a single int, read with the scalar reader, while the table in the
                // preceding file reads its Cost as a nested list.
                _Cost = this.GetLuaTableValueTemplete<int>(_lt, "Cost");
            }
            return _Cost;
        }
        set { _mask0 |= 16; _Cost = value; }
    }

    /// <summary>
    /// 添加属性
    /// </summary>
    public List<List<int>> AttriList
    {
        get
        {
            if ((_mask0 & 32) == 0)
            {
                _mask0 |= 32;
                // Nested int list, cached by reference; later gets return this same object.
                _AttriList = this.GetLuaTable2DListTemplete<int>(_lt, "AttriList");
            }
            return _AttriList;
        }
        // Setting marks bit 32, so a null assigned here is returned as null rather than triggering
        // a load from `_lt`.
        set { _mask0 |= 32; _AttriList = value; }
    }

}
