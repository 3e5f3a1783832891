/*
 * Each instance wraps one Lua config row with columns ID, MountId, StarLevel, NeedLevel, Costs and
 * AttrList. Every property loads lazily, following the same sequence each time: it tests its bit
 * in `_mask0`, marks it, reads the key from `_lt` and then returns the cached field. A setter
 * marks the same bit, so values assigned in code are never replaced by a later load.
 */
using System.Collections.Generic;

/// <summary>
/// 坐骑进阶表
/// </summary>
public class ConfigMounttrans : ConfigBase
{
    /// <summary>
    /// Bits are 1 ID, 2 MountId, 4 StarLevel, 8 NeedLevel, 16 Costs and 32 AttrList; once all six
    /// are loaded the mask is 63.
    /// </summary>
    private int _mask0;
    private int _MountId;
    private int _StarLevel;
    private int _NeedLevel;
    private List<List<int>> _Costs;
    private List<List<int>> _AttrList;

    public override int ID
    {
        get
        {
            // The bit is set before calling the reader, so each key is read from `_lt` at most
            // once per instance.
            if ((_mask0 & 1) == 0)
            {
                _mask0 |= 1;
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        // Writes bypass `_lt` entirely; the bit tells later gets to trust `_ID`.
        set { _mask0 |= 1; _ID = value; }
    }

    /// <summary>
    /// 坐骑ID
    /// </summary>
    public int MountId
    {
        get
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 |= 2;
                _MountId = this.GetLuaTableValueTemplete<int>(_lt, "MountId");
            }
            return _MountId;
        }
        set { _mask0 |= 2; _MountId = value; }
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
    /// 进阶需要等级
    /// </summary>
    public int NeedLevel
    {
        get
        {
            if ((_mask0 & 8) == 0)
            {
                _mask0 |= 8;
                _NeedLevel = this.GetLuaTableValueTemplete<int>(_lt, "NeedLevel");
            }
            return _NeedLevel;
        }
        set { _mask0 |= 8; _NeedLevel = value; }
    }

    /// <summary>
    /// 消耗道具
    /// </summary>
    public List<List<int>> Costs
    {
        get
        {
            if ((_mask0 & 16) == 0)
            {
                _mask0 |= 16;
                // Costs and AttrList both use the two-dimensional reader and cache the resulting
                // list object.
                _Costs = this.GetLuaTable2DListTemplete<int>(_lt, "Costs");
            }
            return _Costs;
        }
        set { _mask0 |= 16; _Costs = value; }
    }

    /// <summary>
    /// 进阶属性
    /// </summary>
    public List<List<int>> AttrList
    {
        get
        {
            if ((_mask0 & 32) == 0)
            {
                _mask0 |= 32;
                // The same list instance is returned on every call, so edits made through it
                // persist for this row.
                _AttrList = this.GetLuaTable2DListTemplete<int>(_lt, "AttrList");
            }
            return _AttrList;
        }
        set { _mask0 |= 32; _AttrList = value; }
    }

}
