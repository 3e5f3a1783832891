/*
 * Wraps one row of the stone inlay table with lazily loaded properties: each getter checks its bit
 * in _mask0, reads the column from _lt once, and caches it. ID and StoneRefineConstId are read as
 * ints, while stoneTypeList and WenyuTypeList come back as one-dimensional int lists.
 */
using System.Collections.Generic;

public class ConfigStoneinlay : ConfigBase
{
    /// <summary>
    /// Bits 1, 2, 4 and 8 belong to ID, stoneTypeList, StoneRefineConstId and WenyuTypeList, so a
    /// row that has been read in full holds 15.
    /// </summary>
    private int _mask0;
    // ID
    public override int ID
    {
        get 
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0 += 1;
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set
        {
            _mask0 += ((_mask0 & 1) == 0) ? 1 : 0;
            _ID = value;
        }
    }
    // 镶嵌类型，存取所属玥石类型
    private List<int> _stoneTypeList;
    public List<int> stoneTypeList
    {
        get 
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 += 2;
                // Every later get returns this same cached list, so any change a caller makes to
                // it persists for this row.
                _stoneTypeList = this.GetLuaTable1DListTemplete<int>(_lt, "stoneTypeList");
            }
            return _stoneTypeList;
        }
        set
        {
            _mask0 += ((_mask0 & 2) == 0) ? 2 : 0;
            _stoneTypeList = value;
        }
    }
    // 精炼ID，指向玥石精炼表
    private int _StoneRefineConstId;
    public int StoneRefineConstId
    {
        get 
        {
            if ((_mask0 & 4) == 0)
            {
                _mask0 += 4;
                _StoneRefineConstId = this.GetLuaTableValueTemplete<int>(_lt, "StoneRefineConstId");
            }
            return _StoneRefineConstId;
        }
        set
        {
            _mask0 += ((_mask0 & 4) == 0) ? 4 : 0;
            _StoneRefineConstId = value;
        }
    }
    // 升华ID，指向玥石升华表
    private List<int> _WenyuTypeList;
    public List<int> WenyuTypeList
    {
        get 
        {
            if ((_mask0 & 8) == 0)
            {
                _mask0 += 8;
                _WenyuTypeList = this.GetLuaTable1DListTemplete<int>(_lt, "WenyuTypeList");
            }
            return _WenyuTypeList;
        }
        set
        {
            _mask0 += ((_mask0 & 8) == 0) ? 8 : 0;
            _WenyuTypeList = value;
        }
    }
}
