/*
 * Each instance wraps one Lua config row with seven columns, each loaded the first time its
 * property is read. All seven properties share `_mask0`, one bit each from 1 to 64. A bit is set
 * either when its value is fetched from `_lt` or when it is assigned, and after that the cached
 * field is always returned. StarUpCost and AttributeList come back as nested int lists, and the
 * rest come back as ints.
 */
using System.Collections.Generic;

/// <summary>
/// 小飞升星配置
/// </summary>
public class ConfigMythicalcreaturestar : ConfigBase
{
    /// <summary>
    /// Bits are 1 ID, 2 MythicalCreatureId, 4 StarLevel, 8 AttributeList, 16 StarUpCost, 32
    /// LevelLimit and 64 FumoLimit, so a fully loaded row has a mask of 127.
    /// </summary>
    private int _mask0;
    private int _MythicalCreatureId;
    private int _StarLevel;
    private List<List<int>> _AttributeList;
    private List<List<int>> _StarUpCost;
    private int _LevelLimit;
    private int _FumoLimit;

    public override int ID
    {
        get
        {
            // A clear bit triggers the load; the bit is marked first, so the key is read at most
            // once.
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
    /// 星级
    /// </summary>
    public int StarLevel
    {
        get
        {
            if ((_mask0 & 4) == 0)
            {
                _mask0 |= 4;
                _StarLevel = this.GetLuaTableValueTemplete<int>(_lt, "StarLevel");
            }
            return _StarLevel;
        }
        set { _mask0 |= 4; _StarLevel = value; }
    }

    /// <summary>
    /// 属性总览
    /// </summary>
    public List<List<int>> AttributeList
    {
        get
        {
            if ((_mask0 & 8) == 0)
            {
                _mask0 |= 8;
                _AttributeList = this.GetLuaTable2DListTemplete<int>(_lt, "AttributeList");
            }
            return _AttributeList;
        }
        set { _mask0 |= 8; _AttributeList = value; }
    }

    /// <summary>
    /// 升星成本
    /// </summary>
    public List<List<int>> StarUpCost
    {
        get
        {
            if ((_mask0 & 16) == 0)
            {
                _mask0 |= 16;
                // Read as a list of int lists; the cached object is what every later get returns.
                _StarUpCost = this.GetLuaTable2DListTemplete<int>(_lt, "StarUpCost");
            }
            return _StarUpCost;
        }
        set { _mask0 |= 16; _StarUpCost = value; }
    }

    /// <summary>
    /// 此星级最高可强化等级
    /// </summary>
    public int LevelLimit
    {
        get
        {
            if ((_mask0 & 32) == 0)
            {
                _mask0 |= 32;
                // LevelLimit and FumoLimit are plain int columns, loaded independently under bits
                // 32 and 64.
                _LevelLimit = this.GetLuaTableValueTemplete<int>(_lt, "LevelLimit");
            }
            return _LevelLimit;
        }
        set { _mask0 |= 32; _LevelLimit = value; }
    }

    /// <summary>
    /// 此星级最高可附魔数
    /// </summary>
    public int FumoLimit
    {
        get
        {
            if ((_mask0 & 64) == 0)
            {
                _mask0 |= 64;
                // Bit 64 is the highest flag used in this class.
                _FumoLimit = this.GetLuaTableValueTemplete<int>(_lt, "FumoLimit");
            }
            return _FumoLimit;
        }
        // Assigning marks the bit so this value is never replaced by a read from `_lt`.
        set { _mask0 |= 64; _FumoLimit = value; }
    }

}
