/*
 * Wraps one Lua config row with three lazily loaded columns: ID, GainItem and MythicalCreatureId.
 * Each getter reads its key from `_lt` once and caches the result, using a bit in `_mask0` to
 * remember that the value is present. Setters mark the same bit so assigned values stick.
 */
using System.Collections.Generic;

/// <summary>
/// 小飞道具配置
/// </summary>
public class ConfigMythicalcreatureitem : ConfigBase
{
    /// <summary>
    /// Bits are 1 ID, 2 GainItem and 4 MythicalCreatureId; a mask of 7 means every column is
    /// cached.
    /// </summary>
    private int _mask0;
    private List<int> _GainItem;
    private int _MythicalCreatureId;

    /// <summary>
    /// 道具ID
    /// </summary>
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
    /// 获取途径
    /// </summary>
    public List<int> GainItem
    {
        get
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 |= 2;
                // Flat int list, read with the 1D reader and returned as the same cached object
                // each time.
                _GainItem = this.GetLuaTable1DListTemplete<int>(_lt, "GainItem");
            }
            return _GainItem;
        }
        set { _mask0 |= 2; _GainItem = value; }
    }

    /// <summary>
    /// 对应灵兽Id
    /// </summary>
    public int MythicalCreatureId
    {
        get
        {
            if ((_mask0 & 4) == 0)
            {
                _mask0 |= 4;
                // Loaded independently of ID; reading this property sets only bit 4.
                _MythicalCreatureId = this.GetLuaTableValueTemplete<int>(_lt, "MythicalCreatureId");
            }
            return _MythicalCreatureId;
        }
        set { _mask0 |= 4; _MythicalCreatureId = value; }
    }

}
