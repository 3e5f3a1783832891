/*
 * Each instance is one row of a Lua config table, read lazily through the base class's `_lt`. Each
 * property fetches its own key from `_lt` the first time it is read and caches the result in a
 * private field. One shared int, `_mask0`, records which properties are already filled. Nothing
 * needs to be called first; reads and writes may come in any order.
 */
using System.Collections.Generic;

/// <summary>
/// 坐骑装备强化
/// </summary>
public class ConfigMountequipstrength : ConfigBase
{
    /// <summary>
    /// Holds one flag bit per property: 1 ID, 2 Position, 4 Level, 8 Cost, 16 Attribute. A set bit
    /// means the backing field already holds the value to return; for example, after reading ID and
    /// Level the mask is 1 | 4 = 5.
    /// </summary>
    private int _mask0;
    private int _Position;
    private int _Level;
    private List<List<int>> _Cost;
    private string _Attribute;

    public override int ID
    {
        get
        {
            // The bit is set before the lookup, so each key is read from `_lt` at most once per
            // instance; if the read throws, later gets return the field as it stands instead of
            // retrying.
            if ((_mask0 & 1) == 0)
            {
                _mask0 |= 1;
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        // Assigning also sets the bit, so a later get returns the assigned value and never
        // overwrites it from `_lt`.
        set { _mask0 |= 1; _ID = value; }
    }

    /// <summary>
    /// 部位
    /// </summary>
    public int Position
    {
        get
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 |= 2;
                _Position = this.GetLuaTableValueTemplete<int>(_lt, "Position");
            }
            return _Position;
        }
        set { _mask0 |= 2; _Position = value; }
    }

    /// <summary>
    /// 等级
    /// </summary>
    public int Level
    {
        get
        {
            if ((_mask0 & 4) == 0)
            {
                _mask0 |= 4;
                _Level = this.GetLuaTableValueTemplete<int>(_lt, "Level");
            }
            return _Level;
        }
        set { _mask0 |= 4; _Level = value; }
    }

    /// <summary>
    /// 升级花费
    /// </summary>
    public List<List<int>> Cost
    {
        get
        {
            if ((_mask0 & 8) == 0)
            {
                _mask0 |= 8;
                // Read as a list of int lists. The getter returns the same list object on every
                // call, so any change a caller makes to it is seen by every later get.
                _Cost = this.GetLuaTable2DListTemplete<int>(_lt, "Cost");
            }
            return _Cost;
        }
        set { _mask0 |= 8; _Cost = value; }
    }

    /// <summary>
    /// 总属性加成
    /// </summary>
    public string Attribute
    {
        get
        {
            if ((_mask0 & 16) == 0)
            {
                _mask0 |= 16;
                _Attribute = GetLuaTableString(_lt, "Attribute");
            }
            return _Attribute;
        }
        set { _mask0 |= 16; _Attribute = value; }
    }

}
