/*
 * Each instance wraps one Lua config row with fifteen columns, each loaded lazily into its own
 * private field. The fifteen properties share one int, `_mask0`, which uses one bit per property
 * from 1 up to 16384. A get with its bit clear sets the bit, reads the key from `_lt` and caches
 * it. A set marks the bit and stores the value. The readers are chosen per column type:
 * `GetLuaTableString` for Name, the generic scalar reader for int and float values, and the 1D or
 * 2D list readers for list columns, including a 2D list of strings.
 */
using System.Collections.Generic;

/// <summary>
/// 小飞配置
/// </summary>
public class ConfigMythicalcreature : ConfigBase
{
    /// <summary>
    /// Bit map, in declaration order: 1 ID, 2 Name, 4 Order, 8 Quality, 16 ItemCost, 32
    /// OtherCondition, 64 FumoAttrList1, 128 FumoAttrList3, 256 FumoCost, 512 TupoCost, 1024
    /// ResModelId2, 2048 UIScale, 4096 UIModelRotation, 8192 UIModelOffset, 16384 Effect. With all
    /// loaded the mask is 32767, well within an int.
    /// </summary>
    private int _mask0;
    private string _Name;
    private int _Order;
    private int _Quality;
    private List<List<int>> _ItemCost;
    private List<List<int>> _OtherCondition;
    private List<List<int>> _FumoAttrList1;
    private List<List<int>> _FumoAttrList3;
    private List<List<int>> _FumoCost;
    private List<List<int>> _TupoCost;
    private int _ResModelId2;
    /// <summary>
    /// The only float scalar among these classes; it is loaded with the generic reader instantiated
    /// for float.
    /// </summary>
    private float _UIScale;
    private List<int> _UIModelRotation;
    private List<float> _UIModelOffset;
    private List<List<string>> _Effect;

    public override int ID
    {
        get
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0 |= 1;
                // The ID check comes first only because ID is declared first; properties are
                // independent, and each checks nothing but its own bit.
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set { _mask0 |= 1; _ID = value; }
    }

    /// <summary>
    /// 神兽名称
    /// </summary>
    public string Name
    {
        get
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 |= 2;
                // The bit is set before the lookup, so each key is read from `_lt` at most once
                // per instance.
                _Name = GetLuaTableString(_lt, "Name");
            }
            return _Name;
        }
        set { _mask0 |= 2; _Name = value; }
    }

    /// <summary>
    /// 排序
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
    /// 品质
    /// </summary>
    public int Quality
    {
        get
        {
            if ((_mask0 & 8) == 0)
            {
                _mask0 |= 8;
                _Quality = this.GetLuaTableValueTemplete<int>(_lt, "Quality");
            }
            return _Quality;
        }
        set { _mask0 |= 8; _Quality = value; }
    }

    /// <summary>
    /// 合成材料
    /// </summary>
    public List<List<int>> ItemCost
    {
        get
        {
            if ((_mask0 & 16) == 0)
            {
                _mask0 |= 16;
                // ItemCost, OtherCondition, FumoAttrList1, FumoAttrList3, FumoCost and TupoCost
                // all load as lists of int lists, each cached separately under its own bit.
                _ItemCost = this.GetLuaTable2DListTemplete<int>(_lt, "ItemCost");
            }
            return _ItemCost;
        }
        set { _mask0 |= 16; _ItemCost = value; }
    }

    /// <summary>
    /// 其他开启条件
    /// </summary>
    public List<List<int>> OtherCondition
    {
        get
        {
            if ((_mask0 & 32) == 0)
            {
                _mask0 |= 32;
                _OtherCondition = this.GetLuaTable2DListTemplete<int>(_lt, "OtherCondition");
            }
            return _OtherCondition;
        }
        set { _mask0 |= 32; _OtherCondition = value; }
    }

    /// <summary>
    /// 附魔属性1
    /// </summary>
    public List<List<int>> FumoAttrList1
    {
        get
        {
            if ((_mask0 & 64) == 0)
            {
                _mask0 |= 64;
                _FumoAttrList1 = this.GetLuaTable2DListTemplete<int>(_lt, "FumoAttrList1");
            }
            return _FumoAttrList1;
        }
        set { _mask0 |= 64; _FumoAttrList1 = value; }
    }

    /// <summary>
    /// 附魔属性3
    /// </summary>
    public List<List<int>> FumoAttrList3
    {
        get
        {
            if ((_mask0 & 128) == 0)
            {
                _mask0 |= 128;
                _FumoAttrList3 = this.GetLuaTable2DListTemplete<int>(_lt, "FumoAttrList3");
            }
            return _FumoAttrList3;
        }
        set { _mask0 |= 128; _FumoAttrList3 = value; }
    }

    /// <summary>
    /// 附魔成本
    /// </summary>
    public List<List<int>> FumoCost
    {
        get
        {
            if ((_mask0 & 256) == 0)
            {
                _mask0 |= 256;
                _FumoCost = this.GetLuaTable2DListTemplete<int>(_lt, "FumoCost");
            }
            return _FumoCost;
        }
        set { _mask0 |= 256; _FumoCost = value; }
    }

    /// <summary>
    /// 突破成本
    /// </summary>
    public List<List<int>> TupoCost
    {
        get
        {
            if ((_mask0 & 512) == 0)
            {
                _mask0 |= 512;
                _TupoCost = this.GetLuaTable2DListTemplete<int>(_lt, "TupoCost");
            }
            return _TupoCost;
        }
        set { _mask0 |= 512; _TupoCost = value; }
    }

    /// <summary>
    /// 图标站立模型ID
    /// </summary>
    public int ResModelId2
    {
        get
        {
            if ((_mask0 & 1024) == 0)
            {
                _mask0 |= 1024;
                _ResModelId2 = this.GetLuaTableValueTemplete<int>(_lt, "ResModelId2");
            }
            return _ResModelId2;
        }
        set { _mask0 |= 1024; _ResModelId2 = value; }
    }

    /// <summary>
    /// If UIScale is set before it is first read, the assigned value wins and the key in `_lt` is
    /// never looked at.
    /// </summary>
    public float UIScale
    {
        get
        {
            if ((_mask0 & 2048) == 0)
            {
                _mask0 |= 2048;
                _UIScale = this.GetLuaTableValueTemplete<float>(_lt, "UIScale");
            }
            return _UIScale;
        }
        set { _mask0 |= 2048; _UIScale = value; }
    }

    /// <summary>
    /// Read as a flat int list; the same cached list is returned on every get.
    /// </summary>
    public List<int> UIModelRotation
    {
        get
        {
            if ((_mask0 & 4096) == 0)
            {
                _mask0 |= 4096;
                _UIModelRotation = this.GetLuaTable1DListTemplete<int>(_lt, "UIModelRotation");
            }
            return _UIModelRotation;
        }
        set { _mask0 |= 4096; _UIModelRotation = value; }
    }

    /// <summary>
    /// The element type is float, unlike UIModelRotation's int elements, so the 1D reader is called
    /// with float here.
    /// </summary>
    public List<float> UIModelOffset
    {
        get
        {
            if ((_mask0 & 8192) == 0)
            {
                _mask0 |= 8192;
                _UIModelOffset = this.GetLuaTable1DListTemplete<float>(_lt, "UIModelOffset");
            }
            return _UIModelOffset;
        }
        set { _mask0 |= 8192; _UIModelOffset = value; }
    }

    public List<List<string>> Effect
    {
        get
        {
            if ((_mask0 & 16384) == 0)
            {
                _mask0 |= 16384;
                // The one column here read as a 2D list of strings, cached like the int lists.
                _Effect = this.GetLuaTable2DListTemplete<string>(_lt, "Effect");
            }
            return _Effect;
        }
        // Bit 16384 is the top flag used; setting it leaves the other fourteen bits untouched.
        set { _mask0 |= 16384; _Effect = value; }
    }

}
