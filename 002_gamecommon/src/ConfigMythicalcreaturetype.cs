/*
 * Wraps one Lua config row with columns ID, Name, Order and MythicalCreatureList. Each property
 * loads lazily: the first get reads its key from `_lt` and caches it, and `_mask0` holds one bit
 * per cached column. Setters store the value and mark the bit.
 */
using System.Collections.Generic;

/// <summary>
/// 小飞类型表
/// </summary>
public class ConfigMythicalcreaturetype : ConfigBase
{
    /// <summary>
    /// Bits are 1 ID, 2 Name, 4 Order and 8 MythicalCreatureList; a mask of 9 means only ID and the
    /// list are cached.
    /// </summary>
    private int _mask0;
    private string _Name;
    private int _Order;
    private List<int> _MythicalCreatureList;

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
    /// 类型名称
    /// </summary>
    public string Name
    {
        get
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 |= 2;
                // The string column uses `GetLuaTableString`, while the int columns use the
                // generic reader.
                _Name = GetLuaTableString(_lt, "Name");
            }
            return _Name;
        }
        set { _mask0 |= 2; _Name = value; }
    }

    /// <summary>
    /// 排序值
    /// </summary>
    public int Order
    {
        get
        {
            if ((_mask0 & 4) == 0)
            {
                _mask0 |= 4;
                _Order = this.GetLuaTableValueTemplete<int>(_lt, "Order");
            }
            return _Order;
        }
        set { _mask0 |= 4; _Order = value; }
    }

    /// <summary>
    /// 配置列表
    /// </summary>
    public List<int> MythicalCreatureList
    {
        get
        {
            if ((_mask0 & 8) == 0)
            {
                _mask0 |= 8;
                // A flat int list, read once and then returned by reference on each get.
                _MythicalCreatureList = this.GetLuaTable1DListTemplete<int>(_lt, "MythicalCreatureList");
            }
            return _MythicalCreatureList;
        }
        set { _mask0 |= 8; _MythicalCreatureList = value; }
    }

}
