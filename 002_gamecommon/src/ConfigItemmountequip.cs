/*
 * Gives typed, lazily loaded access to the fields of one item record in the table _lt, covering
 * fields such as part, attributes, wear condition and score. Each property reads its key on its
 * first get and caches the result, with the int _mask0 holding one load flag per property. A
 * setter sets that flag and stores its value, so the table is never read for that key afterwards.
 * This class uses all 32 bits of _mask0, and the last property flags itself through the sign bit.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ConfigItemmountequip : ConfigItemBase
{
    /// <summary>
    /// Load flags for bits 0 to 31, one per property in declaration order. A fresh instance holds
    /// 0, and a fully read one has every bit set, which as an int is -1.
    /// </summary>
    private int _mask0;
    /// <summary>
    /// info:ID
    /// </summary>
    public override int ID
    {
        get
        {
            // A clear bit 0 means ID has not yet been read or assigned on this instance.
            if ((_mask0 & 1) == 0)
            {
                // The increment sets only bit 0, because the test just found it clear.
                _mask0++;
                // _ID is inherited from ConfigItemBase, since this class declares no field of that
                // name.
                _ID = GetLuaTableValueTemplete<int>(_lt,"ID");
            }
            return _ID;
        }
        set
        {
            if ((_mask0 & 1) == 0)
            {
                // Marking the flag on assignment keeps a later get from replacing the assigned
                // value with the table's.
                _mask0++;
            }
            _ID = value;
        }
    }

    /// <summary>
    /// info:物品品质
    /// </summary>
    public override byte Quality
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
                // Quality comes second here, on bit 1 (value 2), whereas in the other item classes
                // it sits on a different bit.
                _Quality = GetLuaTableValueTemplete<byte>(_lt,"Quality");
            }
            return _Quality;
        }
        set
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
            }
            _Quality = value;
        }
    }

    private int _mask1;
    /// <summary>
    /// info:部位
    /// </summary>
    private int _PartType;
    /// <summary>
    /// PartType is this class's own property, with the private _PartType, on bit 2 (value 4).
    /// </summary>
    public int PartType
    {
        get
        {
            // Shift binds tighter than &, so this tests (_mask0 >> 2) & 1. With _mask0 = 5 that is
            // 1, and the cache is used.
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
                _PartType = GetLuaTableValueTemplete<int>(_lt,"PartType");
            }
            return _PartType;
        }
        set
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
            }
            _PartType = value;
        }
    }

    /// <summary>
    /// info:物品名称
    /// </summary>
    public override string ItemName
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
                _ItemName = GetLuaTableString(_lt, "ItemName");
            }
            return _ItemName;
        }
        set
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
            }
            _ItemName = value;
        }
    }

    /// <summary>
    /// info:物品icon
    /// </summary>
    public override string Icon
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
                _Icon = GetLuaTableString(_lt, "Icon");
            }
            return _Icon;
        }
        set
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
            }
            _Icon = value;
        }
    }

    /// <summary>
    /// info:基础属性(脏物)
    /// </summary>
    private List<List<int>> _BaseAttr;
    /// <summary>
    /// BaseAttr holds nested int lists. The getter returns the cached object itself, so changes
    /// made by a caller stay in this instance and are not undone by a reread.
    /// </summary>
    public List<List<int>> BaseAttr
    {
        get
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0 += 32;
                // Bit 5 (value 32) is set before the read, so the key is read at most once per
                // instance.
                _BaseAttr = GetLuaTable2DListTemplete<int>(_lt,"BaseAttr");
            }
            return _BaseAttr;
        }
        set
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0 += 32;
            }
            _BaseAttr = value;
        }
    }

    /// <summary>
    /// info:扩展属性(脏物*飞升层数，飞升有属性但是战斗力不会相加)
    /// </summary>
    private string _ExtendAttr;
    /// <summary>
    /// ExtendAttr is kept as one unparsed string, read with GetLuaTableString, on bit 6 (value 64).
    /// This class does no splitting or conversion of it.
    /// </summary>
    public string ExtendAttr
    {
        get
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0 += 64;
                _ExtendAttr = GetLuaTableString(_lt, "ExtendAttr");
            }
            return _ExtendAttr;
        }
        set
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0 += 64;
            }
            _ExtendAttr = value;
        }
    }

    /// <summary>
    /// info:道具类型名字
    /// </summary>
    public override string TypeName
    {
        get
        {
            if ((_mask0 >> 7 & 1) == 0)
            {
                _mask0 += 128;
                _TypeName = GetLuaTableString(_lt, "TypeName");
            }
            return _TypeName;
        }
        set
        {
            if ((_mask0 >> 7 & 1) == 0)
            {
                _mask0 += 128;
            }
            _TypeName = value;
        }
    }

    /// <summary>
    /// info:穿戴飞升条件:等级 飞升
    /// </summary>
    private List<int> _DressCondition;
    /// <summary>
    /// DressCondition is a flat int list read with the one-dimensional reader on bit 8 (value 256).
    /// The cached list is shared with callers.
    /// </summary>
    public List<int> DressCondition
    {
        get
        {
            if ((_mask0 >> 8 & 1) == 0)
            {
                _mask0 += 256;
                _DressCondition = GetLuaTable1DListTemplete<int>(_lt,"DressCondition");
            }
            return _DressCondition;
        }
        set
        {
            if ((_mask0 >> 8 & 1) == 0)
            {
                _mask0 += 256;
            }
            _DressCondition = value;
        }
    }

    /// <summary>
    /// info:装备分
    /// </summary>
    private int _EquipScore;
    /// <summary>
    /// EquipScore caches into the private _EquipScore, on bit 9 (value 512).
    /// </summary>
    public int EquipScore
    {
        get
        {
            if ((_mask0 >> 9 & 1) == 0)
            {
                _mask0 += 512;
                _EquipScore = GetLuaTableValueTemplete<int>(_lt,"EquipScore");
            }
            return _EquipScore;
        }
        set
        {
            if ((_mask0 >> 9 & 1) == 0)
            {
                _mask0 += 512;
            }
            _EquipScore = value;
        }
    }

    /// <summary>
    /// info:物品售价
    /// </summary>
    public override int SellPrice
    {
        get
        {
            if ((_mask0 >> 10 & 1) == 0)
            {
                _mask0 += 1024;
                _SellPrice = GetLuaTableValueTemplete<int>(_lt,"SellPrice");
            }
            return _SellPrice;
        }
        set
        {
            if ((_mask0 >> 10 & 1) == 0)
            {
                _mask0 += 1024;
            }
            _SellPrice = value;
        }
    }

    /// <summary>
    /// info:描述
    /// </summary>
    public override string Descript
    {
        get
        {
            if ((_mask0 >> 11 & 1) == 0)
            {
                _mask0 += 2048;
                _Descript = GetLuaTableString(_lt, "Descript");
            }
            return _Descript;
        }
        set
        {
            if ((_mask0 >> 11 & 1) == 0)
            {
                _mask0 += 2048;
            }
            _Descript = value;
        }
    }

    /// <summary>
    /// info:残片icon信息
    /// </summary>
    public override string FragmentIcon
    {
        get
        {
            if ((_mask0 >> 12 & 1) == 0)
            {
                _mask0 += 4096;
                _FragmentIcon = GetLuaTableString(_lt, "FragmentIcon");
            }
            return _FragmentIcon;
        }
        set
        {
            if ((_mask0 >> 12 & 1) == 0)
            {
                _mask0 += 4096;
            }
            _FragmentIcon = value;
        }
    }

    /// <summary>
    /// info:包内存放的文件夹位置
    /// </summary>
    public override string Folder
    {
        get
        {
            if ((_mask0 >> 13 & 1) == 0)
            {
                _mask0 += 8192;
                _Folder = GetLuaTableString(_lt, "Folder");
            }
            return _Folder;
        }
        set
        {
            if ((_mask0 >> 13 & 1) == 0)
            {
                _mask0 += 8192;
            }
            _Folder = value;
        }
    }

    /// <summary>
    /// info:物品类型
    /// </summary>
    public override byte Type
    {
        get
        {
            if ((_mask0 >> 14 & 1) == 0)
            {
                _mask0 += 16384;
                // Type and SubType are read as bytes, on bits 14 and 15.
                _Type = GetLuaTableValueTemplete<byte>(_lt,"Type");
            }
            return _Type;
        }
        set
        {
            if ((_mask0 >> 14 & 1) == 0)
            {
                _mask0 += 16384;
            }
            _Type = value;
        }
    }

    /// <summary>
    /// info:物品子类型
    /// </summary>
    public override byte SubType
    {
        get
        {
            if ((_mask0 >> 15 & 1) == 0)
            {
                _mask0 += 32768;
                _SubType = GetLuaTableValueTemplete<byte>(_lt,"SubType");
            }
            return _SubType;
        }
        set
        {
            if ((_mask0 >> 15 & 1) == 0)
            {
                _mask0 += 32768;
            }
            _SubType = value;
        }
    }

    /// <summary>
    /// info:物品包内排序
    /// </summary>
    public override int SortId
    {
        get
        {
            if ((_mask0 >> 16 & 1) == 0)
            {
                _mask0 += 65536;
                // SortId is read as an int, on bit 16 (value 65536).
                _SortId = GetLuaTableValueTemplete<int>(_lt,"SortId");
            }
            return _SortId;
        }
        set
        {
            if ((_mask0 >> 16 & 1) == 0)
            {
                _mask0 += 65536;
            }
            _SortId = value;
        }
    }

    /// <summary>
    /// info:物品等级
    /// </summary>
    public override short Level
    {
        get
        {
            if ((_mask0 >> 17 & 1) == 0)
            {
                _mask0 += 131072;
                // Level and UseLevel are read as shorts, on bits 17 and 18 (values 131072 and
                // 262144).
                _Level = GetLuaTableValueTemplete<short>(_lt,"Level");
            }
            return _Level;
        }
        set
        {
            if ((_mask0 >> 17 & 1) == 0)
            {
                _mask0 += 131072;
            }
            _Level = value;
        }
    }

    /// <summary>
    /// info:使用等级
    /// </summary>
    public override short UseLevel
    {
        get
        {
            if ((_mask0 >> 18 & 1) == 0)
            {
                _mask0 += 262144;
                _UseLevel = GetLuaTableValueTemplete<short>(_lt,"UseLevel");
            }
            return _UseLevel;
        }
        set
        {
            if ((_mask0 >> 18 & 1) == 0)
            {
                _mask0 += 262144;
            }
            _UseLevel = value;
        }
    }

    /// <summary>
    /// info:性别
    /// </summary>
    public override int Sex
    {
        // Sex is read as an int, on bit 19 (value 524288).
        get
        {
            if ((_mask0 >> 19 & 1) == 0)
            {
                _mask0 += 524288;
                _Sex = GetLuaTableValueTemplete<int>(_lt,"Sex");
            }
            return _Sex;
        }
        set
        {
            if ((_mask0 >> 19 & 1) == 0)
            {
                _mask0 += 524288;
            }
            _Sex = value;
        }
    }

    /// <summary>
    /// info:职业限制
    /// </summary>
    public override int Career
    {
        get
        {
            if ((_mask0 >> 20 & 1) == 0)
            {
                _mask0 += 1048576;
                // Career is read as an int, on bit 20 (value 1048576).
                _Career = GetLuaTableValueTemplete<int>(_lt,"Career");
            }
            return _Career;
        }
        set
        {
            if ((_mask0 >> 20 & 1) == 0)
            {
                _mask0 += 1048576;
            }
            _Career = value;
        }
    }

    /// <summary>
    /// info:能否批量使用
    /// </summary>
    public override bool CanBatchUse
    {
        get
        {
            if ((_mask0 >> 21 & 1) == 0)
            {
                _mask0 += 2097152;
                // Bool flags use the generic reader at type bool; this one is bit 21 (value
                // 2097152).
                _CanBatchUse = GetLuaTableValueTemplete<bool>(_lt,"CanBatchUse");
            }
            return _CanBatchUse;
        }
        set
        {
            if ((_mask0 >> 21 & 1) == 0)
            {
                _mask0 += 2097152;
            }
            _CanBatchUse = value;
        }
    }

    /// <summary>
    /// info:物品叠加数量
    /// </summary>
    public override short IteratorNum
    {
        get
        {
            if ((_mask0 >> 22 & 1) == 0)
            {
                _mask0 += 4194304;
                // IteratorNum is read as a short, on bit 22 (value 4194304).
                _IteratorNum = GetLuaTableValueTemplete<short>(_lt,"IteratorNum");
            }
            return _IteratorNum;
        }
        set
        {
            if ((_mask0 >> 22 & 1) == 0)
            {
                _mask0 += 4194304;
            }
            _IteratorNum = value;
        }
    }

    /// <summary>
    /// info:有效期
    /// </summary>
    public override string ExpiryDate
    {
        get
        {
            if ((_mask0 >> 23 & 1) == 0)
            {
                _mask0 += 8388608;
                // ExpiryDate is kept as a raw string, on bit 23 (value 8388608).
                _ExpiryDate = GetLuaTableString(_lt, "ExpiryDate");
            }
            return _ExpiryDate;
        }
        set
        {
            if ((_mask0 >> 23 & 1) == 0)
            {
                _mask0 += 8388608;
            }
            _ExpiryDate = value;
        }
    }

    /// <summary>
    /// info:能否存入仓库
    /// </summary>
    public override bool CanPutDep
    {
        get
        {
            if ((_mask0 >> 24 & 1) == 0)
            {
                _mask0 += 16777216;
                // CanPutDep is a bool on bit 24 (value 16777216).
                _CanPutDep = GetLuaTableValueTemplete<bool>(_lt,"CanPutDep");
            }
            return _CanPutDep;
        }
        set
        {
            if ((_mask0 >> 24 & 1) == 0)
            {
                _mask0 += 16777216;
            }
            _CanPutDep = value;
        }
    }

    /// <summary>
    /// info:购买是否绑定
    /// </summary>
    private bool _BuyBind;
    /// <summary>
    /// BuyBind and EquipBind are declared here with private fields, on bits 25 and 26.
    /// </summary>
    public bool BuyBind
    {
        get
        {
            if ((_mask0 >> 25 & 1) == 0)
            {
                _mask0 += 33554432;
                _BuyBind = GetLuaTableValueTemplete<bool>(_lt,"BuyBind");
            }
            return _BuyBind;
        }
        set
        {
            if ((_mask0 >> 25 & 1) == 0)
            {
                _mask0 += 33554432;
            }
            _BuyBind = value;
        }
    }

    /// <summary>
    /// info:装备后是否绑定
    /// </summary>
    private bool _EquipBind;
    public bool EquipBind
    {
        get
        {
            if ((_mask0 >> 26 & 1) == 0)
            {
                _mask0 += 67108864;
                _EquipBind = GetLuaTableValueTemplete<bool>(_lt,"EquipBind");
            }
            return _EquipBind;
        }
        set
        {
            if ((_mask0 >> 26 & 1) == 0)
            {
                _mask0 += 67108864;
            }
            _EquipBind = value;
        }
    }

    /// <summary>
    /// info:途径信息
    /// </summary>
    public override List<int> gainWays
    {
        get
        {
            if ((_mask0 >> 27 & 1) == 0)
            {
                _mask0 += 134217728;
                // gainWays reads a one-dimensional int list, on bit 27 (value 134217728).
                _gainWays = GetLuaTable1DListTemplete<int>(_lt,"gainWays");
            }
            return _gainWays;
        }
        set
        {
            if ((_mask0 >> 27 & 1) == 0)
            {
                _mask0 += 134217728;
            }
            _gainWays = value;
        }
    }

    /// <summary>
    /// info:缩放比例
    /// </summary>
    public override float ScaleValue
    {
        get
        {
            if ((_mask0 >> 28 & 1) == 0)
            {
                _mask0 += 268435456;
                // ScaleValue is read as a float, on bit 28 (value 268435456).
                _ScaleValue = GetLuaTableValueTemplete<float>(_lt,"ScaleValue");
            }
            return _ScaleValue;
        }
        set
        {
            if ((_mask0 >> 28 & 1) == 0)
            {
                _mask0 += 268435456;
            }
            _ScaleValue = value;
        }
    }

    /// <summary>
    /// info:模型id(只有镖有用)
    /// </summary>
    public override int ResModelId
    {
        get
        {
            if ((_mask0 >> 29 & 1) == 0)
            {
                _mask0 += 536870912;
                // ResModelId is read as an int, on bit 29 (value 536870912).
                _ResModelId = GetLuaTableValueTemplete<int>(_lt,"ResModelId");
            }
            return _ResModelId;
        }
        set
        {
            if ((_mask0 >> 29 & 1) == 0)
            {
                _mask0 += 536870912;
            }
            _ResModelId = value;
        }
    }

    /// <summary>
    /// info:是否可合成
    /// </summary>
    public override bool CanCompose
    {
        get
        {
            // CanCompose uses bit 30, whose value 1073741824 = 2^30 is the largest power of two a
            // positive int holds. The next flag therefore has to go through the sign bit.
            if ((_mask0 >> 30 & 1) == 0)
            {
                _mask0 += 1073741824;
                _CanCompose = GetLuaTableValueTemplete<bool>(_lt,"CanCompose");
            }
            return _CanCompose;
        }
        set
        {
            if ((_mask0 >> 30 & 1) == 0)
            {
                _mask0 += 1073741824;
            }
            _CanCompose = value;
        }
    }

    /// <summary>
    /// info:跳转方式
    /// </summary>
    private List<string> _Jump;
    /// <summary>
    /// Jump takes bit 31, the sign bit of _mask0, which is why its flag value is written as a
    /// negative number.
    /// </summary>
    public List<string> Jump
    {
        get
        {
            // Right shift of an int is arithmetic. When bit 31 is set, _mask0 >> 31 is -1 and & 1
            // yields 1. When bit 31 is clear, the mask is non-negative, the shift gives 0, and the
            // key is read.
            if ((_mask0 >> 31 & 1) == 0)
            {
                // Adding int.MinValue sets bit 31. Because the mask is non-negative here, the sum
                // always stays in range; for example, 5 becomes -2147483643, which still has bits
                // 0 and 2 set.
                _mask0 += -2147483648;
                // Reads a list of strings. A null result still counts as loaded, because the flag
                // is already set.
                _Jump = GetLuaTable1DListTemplete<string>(_lt,"Jump");
            }
            return _Jump;
        }
        set
        {
            if ((_mask0 >> 31 & 1) == 0)
            {
                // This is the same sign-bit update as in the getter, so the table never replaces
                // an assigned list.
                _mask0 += -2147483648;
            }
            _Jump = value;
        }
    }
}
