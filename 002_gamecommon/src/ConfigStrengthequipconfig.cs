/*
 * Describes one equipment strengthening step: int Position, Level and CostId plus a string
 * Attribute. All are read from _lt on first get and cached under _mask0 bits 2, 4, 8 and 16, with
 * ID on bit 1. A property assigned before its first read keeps the assigned value, because the
 * setter marks the bit as well.
 */
using System;

public class ConfigStrengthequipconfig : ConfigBase
{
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
    // 装备位0-6
    private int _Position;
    public int Position
    {
        get 
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 += 2;
                // The int is returned as stored and the range noted above is not enforced, so
                // out-of-range slots pass through.
                _Position = this.GetLuaTableValueTemplete<int>(_lt, "Position");
            }
            return _Position;
        }
        set
        {
            _mask0 += ((_mask0 & 2) == 0) ? 2 : 0;
            _Position = value;
        }
    }
    // 等级
    private int _Level;
    public int Level
    {
        get 
        {
            if ((_mask0 & 4) == 0)
            {
                _mask0 += 4;
                _Level = this.GetLuaTableValueTemplete<int>(_lt, "Level");
            }
            return _Level;
        }
        set
        {
            _mask0 += ((_mask0 & 4) == 0) ? 4 : 0;
            _Level = value;
        }
    }
    // 材料对应ID
    private int _CostId;
    public int CostId
    {
        get 
        {
            if ((_mask0 & 8) == 0)
            {
                _mask0 += 8;
                // Only the material id is held here; this class reads no quantity column.
                _CostId = this.GetLuaTableValueTemplete<int>(_lt, "CostId");
            }
            return _CostId;
        }
        set
        {
            _mask0 += ((_mask0 & 8) == 0) ? 8 : 0;
            _CostId = value;
        }
    }
    // 强化所获得的属性
    private string _Attribute;
    public string Attribute
    {
        get 
        {
            if ((_mask0 & 16) == 0)
            {
                _mask0 += 16;
                // The attribute text is returned raw and is not parsed into numbers here.
                _Attribute = GetLuaTableString(_lt, "Attribute");
            }
            return _Attribute;
        }
        set
        {
            _mask0 += ((_mask0 & 16) == 0) ? 16 : 0;
            _Attribute = value;
        }
    }
}
