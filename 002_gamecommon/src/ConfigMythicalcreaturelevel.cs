/*
 * Each instance wraps one Lua config row with columns ID, MythicalCreatureId, Level, AttributeList
 * and LevelUpCost. Each property reads its key from `_lt` only on its first get, and `_mask0`
 * records the cached columns. Assigning a property stores the value and marks its bit, so a later
 * get returns the assigned value without consulting `_lt`.
 */
using System.Collections.Generic;

/// <summary>
/// 小飞等级配置
/// </summary>
public class ConfigMythicalcreaturelevel : ConfigBase
{
    /// <summary>
    /// Bits are 1 ID, 2 MythicalCreatureId, 4 Level, 8 AttributeList and 16 LevelUpCost; for
    /// example, after reading Level and LevelUpCost the mask is 20.
    /// </summary>
    private int _mask0;
    private int _MythicalCreatureId;
    private int _Level;
    private List<List<int>> _AttributeList;
    private List<List<int>> _LevelUpCost;

    public override int ID
    {
        get
        {
            // Because the bit is set before the lookup, the `_lt` read for each key happens at
            // most once.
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
    /// 小飞ID
    /// </summary>
    public int MythicalCreatureId
    {
        get
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 |= 2;
                _MythicalCreatureId = this.GetLuaTableValueTemplete<int>(_lt, "MythicalCreatureId");
            }
            return _MythicalCreatureId;
        }
        set { _mask0 |= 2; _MythicalCreatureId = value; }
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
    /// 基础属性
    /// </summary>
    public List<List<int>> AttributeList
    {
        get
        {
            if ((_mask0 & 8) == 0)
            {
                _mask0 |= 8;
                // Two-dimensional int list, cached by reference under bit 8.
                _AttributeList = this.GetLuaTable2DListTemplete<int>(_lt, "AttributeList");
            }
            return _AttributeList;
        }
        set { _mask0 |= 8; _AttributeList = value; }
    }

    /// <summary>
    /// 升级成本
    /// </summary>
    public List<List<int>> LevelUpCost
    {
        get
        {
            if ((_mask0 & 16) == 0)
            {
                _mask0 |= 16;
                // Uses the same 2D reader as AttributeList, but a separate key and a separate bit.
                _LevelUpCost = this.GetLuaTable2DListTemplete<int>(_lt, "LevelUpCost");
            }
            return _LevelUpCost;
        }
        // Setting marks bit 16 even when the value is null, and that null is then returned instead
        // of a load.
        set { _mask0 |= 16; _LevelUpCost = value; }
    }

}
