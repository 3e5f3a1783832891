/*
 * Gives typed, lazily loaded access to the fields of one item record held in the table _lt. Each
 * property reads its key only on its first get and serves the cached value afterwards. The int
 * _mask0 keeps one bit per property. A getter that finds its bit clear sets it and reads the key
 * through an inherited reader. A setter sets the bit without reading, so the table never replaces
 * an assigned value later. Override properties cache into backing fields inherited from
 * ConfigItemBase, and the others use private fields declared beside them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ConfigItemholyequip : ConfigItemBase
{
    /// <summary>
    /// Load flags, one bit per property in declaration order, from bit 0 (ID) to bit 29 (Jump). A
    /// set bit means the cached field is final for this instance, and the default of 0 leaves every
    /// property unread. For example, after reading only ID and Quality the value is 1 + 8 = 9.
    /// </summary>
    private int _mask0;
    /// <summary>
    /// info:ID
    /// </summary>
    public override int ID
    {
        get
        {
            // A clear bit 0 means ID has been neither read nor assigned on this instance, so only
            // this branch touches _lt.
            if ((_mask0 & 1) == 0)
            {
                // Incrementing sets bit 0 without disturbing the other bits only because the test
                // above found it clear. Every flag update below relies on the same check before
                // adding its power of two; for example, 8 becomes 9.
                _mask0++;
                // _ID is inherited from ConfigItemBase, since this class declares no field of that
                // name, so the cached value lives in storage that base-class code can also reach.
                _ID = GetLuaTableValueTemplete<int>(_lt,"ID");
            }
            return _ID;
        }
        set
        {
            // Marking the bit on assignment stops a later get from overwriting the assigned value
            // with the table's. If a value is assigned before any read, the key is never read at
            // all.
            if ((_mask0 & 1) == 0)
            {
                _mask0++;
            }
            // The value is stored whatever the bit was, so a second assignment simply replaces the
            // first.
            _ID = value;
        }
    }

    private int _mask1;
    /// <summary>
    /// info:部位
    /// </summary>
    private int _PartType;
    /// <summary>
    /// PartType is not an override: it caches into the private _PartType and owns bit 1 (value 2).
    /// Bit positions are local to each class, so the same property name can sit on a different bit
    /// in another item class.
    /// </summary>
    public int PartType
    {
        get
        {
            // Shift binds tighter than &, so this parses as (_mask0 >> 1) & 1. With _mask0 = 3 it
            // gives 1, and the cached value is returned.
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
                _PartType = GetLuaTableValueTemplete<int>(_lt,"PartType");
            }
            return _PartType;
        }
        set
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
            }
            _PartType = value;
        }
    }

    /// <summary>
    /// info:职业限制
    /// </summary>
    public override int Career
    {
        get
        {
            // Career uses bit 2 (value 4), and each later property takes the next bit and adds the
            // next power of two.
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
                _Career = GetLuaTableValueTemplete<int>(_lt,"Career");
            }
            return _Career;
        }
        set
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
            }
            _Career = value;
        }
    }

    /// <summary>
    /// info:物品品质
    /// </summary>
    public override byte Quality
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
                // The generic reader is asked for a byte, the property's own type.
                _Quality = GetLuaTableValueTemplete<byte>(_lt,"Quality");
            }
            return _Quality;
        }
        set
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
            }
            _Quality = value;
        }
    }

    /// <summary>
    /// info:星星数量限
    /// </summary>
    private int _StarNum;
    /// <summary>
    /// StarNum is declared here with its own private field and takes bit 4 (value 16).
    /// </summary>
    public int StarNum
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
                _StarNum = GetLuaTableValueTemplete<int>(_lt,"StarNum");
            }
            return _StarNum;
        }
        set
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
            }
            _StarNum = value;
        }
    }

    /// <summary>
    /// info:物品名称
    /// </summary>
    public override string ItemName
    {
        get
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0 += 32;
                // Strings go through GetLuaTableString rather than the generic value reader used
                // for numbers and flags.
                _ItemName = GetLuaTableString(_lt, "ItemName");
            }
            return _ItemName;
        }
        set
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0 += 32;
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
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0 += 64;
                _Icon = GetLuaTableString(_lt, "Icon");
            }
            return _Icon;
        }
        set
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0 += 64;
            }
            _Icon = value;
        }
    }

    /// <summary>
    /// info:基础属性(脏物)
    /// </summary>
    private List<List<int>> _BaseAttr;
    /// <summary>
    /// BaseAttr holds a list of int lists, cached in the private _BaseAttr. The getter returns that
    /// same list object, so changes a caller makes to it are visible to every later read from this
    /// instance, and no reread from _lt undoes them.
    /// </summary>
    public List<List<int>> BaseAttr
    {
        get
        {
            if ((_mask0 >> 7 & 1) == 0)
            {
                _mask0 += 128;
                // Bit 7 (value 128) is set before the read, so the key is read at most once per
                // instance, even when the result is null.
                _BaseAttr = GetLuaTable2DListTemplete<int>(_lt,"BaseAttr");
            }
            return _BaseAttr;
        }
        set
        {
            if ((_mask0 >> 7 & 1) == 0)
            {
                _mask0 += 128;
            }
            _BaseAttr = value;
        }
    }

    /// <summary>
    /// info:天道属性
    /// </summary>
    private List<List<int>> _TiandaoAttr;
    /// <summary>
    /// TiandaoAttr uses the same nested-list reader as BaseAttr, under bit 8 (value 256), and its
    /// cached lists are likewise shared with callers.
    /// </summary>
    public List<List<int>> TiandaoAttr
    {
        get
        {
            if ((_mask0 >> 8 & 1) == 0)
            {
                _mask0 += 256;
                _TiandaoAttr = GetLuaTable2DListTemplete<int>(_lt,"TiandaoAttr");
            }
            return _TiandaoAttr;
        }
        set
        {
            if ((_mask0 >> 8 & 1) == 0)
            {
                _mask0 += 256;
            }
            _TiandaoAttr = value;
        }
    }

    /// <summary>
    /// info:道具类型名字
    /// </summary>
    public override string TypeName
    {
        get
        {
            if ((_mask0 >> 9 & 1) == 0)
            {
                _mask0 += 512;
                _TypeName = GetLuaTableString(_lt, "TypeName");
            }
            return _TypeName;
        }
        set
        {
            if ((_mask0 >> 9 & 1) == 0)
            {
                _mask0 += 512;
            }
            _TypeName = value;
        }
    }

    /// <summary>
    /// info:使用等级
    /// </summary>
    public override short UseLevel
    {
        get
        {
            if ((_mask0 >> 10 & 1) == 0)
            {
                _mask0 += 1024;
                // UseLevel is read as a short, on bit 10 (value 1024).
                _UseLevel = GetLuaTableValueTemplete<short>(_lt,"UseLevel");
            }
            return _UseLevel;
        }
        set
        {
            if ((_mask0 >> 10 & 1) == 0)
            {
                _mask0 += 1024;
            }
            _UseLevel = value;
        }
    }

    /// <summary>
    /// info:装备分
    /// </summary>
    private int _EquipScore;
    /// <summary>
    /// EquipScore is a private-field property on bit 11 (value 2048).
    /// </summary>
    public int EquipScore
    {
        get
        {
            if ((_mask0 >> 11 & 1) == 0)
            {
                _mask0 += 2048;
                _EquipScore = GetLuaTableValueTemplete<int>(_lt,"EquipScore");
            }
            return _EquipScore;
        }
        set
        {
            if ((_mask0 >> 11 & 1) == 0)
            {
                _mask0 += 2048;
            }
            _EquipScore = value;
        }
    }

    /// <summary>
    /// info:物品等级
    /// </summary>
    public override short Level
    {
        get
        {
            if ((_mask0 >> 12 & 1) == 0)
            {
                _mask0 += 4096;
                _Level = GetLuaTableValueTemplete<short>(_lt,"Level");
            }
            return _Level;
        }
        set
        {
            if ((_mask0 >> 12 & 1) == 0)
            {
                _mask0 += 4096;
            }
            _Level = value;
        }
    }

    /// <summary>
    /// info:物品售价
    /// </summary>
    public override int SellPrice
    {
        get
        {
            if ((_mask0 >> 13 & 1) == 0)
            {
                _mask0 += 8192;
                _SellPrice = GetLuaTableValueTemplete<int>(_lt,"SellPrice");
            }
            return _SellPrice;
        }
        set
        {
            if ((_mask0 >> 13 & 1) == 0)
            {
                _mask0 += 8192;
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
            if ((_mask0 >> 14 & 1) == 0)
            {
                _mask0 += 16384;
                _Descript = GetLuaTableString(_lt, "Descript");
            }
            return _Descript;
        }
        set
        {
            if ((_mask0 >> 14 & 1) == 0)
            {
                _mask0 += 16384;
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
            if ((_mask0 >> 15 & 1) == 0)
            {
                _mask0 += 32768;
                _FragmentIcon = GetLuaTableString(_lt, "FragmentIcon");
            }
            return _FragmentIcon;
        }
        set
        {
            if ((_mask0 >> 15 & 1) == 0)
            {
                _mask0 += 32768;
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
            if ((_mask0 >> 16 & 1) == 0)
            {
                _mask0 += 65536;
                _Folder = GetLuaTableString(_lt, "Folder");
            }
            return _Folder;
        }
        set
        {
            if ((_mask0 >> 16 & 1) == 0)
            {
                _mask0 += 65536;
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
            if ((_mask0 >> 17 & 1) == 0)
            {
                _mask0 += 131072;
                _Type = GetLuaTableValueTemplete<byte>(_lt,"Type");
            }
            return _Type;
        }
        set
        {
            if ((_mask0 >> 17 & 1) == 0)
            {
                _mask0 += 131072;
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
            if ((_mask0 >> 18 & 1) == 0)
            {
                _mask0 += 262144;
                _SubType = GetLuaTableValueTemplete<byte>(_lt,"SubType");
            }
            return _SubType;
        }
        set
        {
            if ((_mask0 >> 18 & 1) == 0)
            {
                _mask0 += 262144;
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
            if ((_mask0 >> 19 & 1) == 0)
            {
                _mask0 += 524288;
                _SortId = GetLuaTableValueTemplete<int>(_lt,"SortId");
            }
            return _SortId;
        }
        set
        {
            if ((_mask0 >> 19 & 1) == 0)
            {
                _mask0 += 524288;
            }
            _SortId = value;
        }
    }

    /// <summary>
    /// info:能否批量使用
    /// </summary>
    public override bool CanBatchUse
    {
        get
        {
            if ((_mask0 >> 20 & 1) == 0)
            {
                _mask0 += 1048576;
                // Boolean flags are read with the generic reader at type bool; this one is bit 20
                // (value 1048576 = 2^20).
                _CanBatchUse = GetLuaTableValueTemplete<bool>(_lt,"CanBatchUse");
            }
            return _CanBatchUse;
        }
        set
        {
            if ((_mask0 >> 20 & 1) == 0)
            {
                _mask0 += 1048576;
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
            if ((_mask0 >> 21 & 1) == 0)
            {
                _mask0 += 2097152;
                // IteratorNum is read as a short, on bit 21 (value 2097152).
                _IteratorNum = GetLuaTableValueTemplete<short>(_lt,"IteratorNum");
            }
            return _IteratorNum;
        }
        set
        {
            if ((_mask0 >> 21 & 1) == 0)
            {
                _mask0 += 2097152;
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
            if ((_mask0 >> 22 & 1) == 0)
            {
                _mask0 += 4194304;
                // ExpiryDate is kept as a raw string on bit 22, and this class does no parsing of
                // it.
                _ExpiryDate = GetLuaTableString(_lt, "ExpiryDate");
            }
            return _ExpiryDate;
        }
        set
        {
            if ((_mask0 >> 22 & 1) == 0)
            {
                _mask0 += 4194304;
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
            if ((_mask0 >> 23 & 1) == 0)
            {
                _mask0 += 8388608;
                // CanPutDep follows the same bool path, on bit 23 (value 8388608).
                _CanPutDep = GetLuaTableValueTemplete<bool>(_lt,"CanPutDep");
            }
            return _CanPutDep;
        }
        set
        {
            if ((_mask0 >> 23 & 1) == 0)
            {
                _mask0 += 8388608;
            }
            _CanPutDep = value;
        }
    }

    /// <summary>
    /// info:购买是否绑定
    /// </summary>
    private bool _BuyBind;
    /// <summary>
    /// BuyBind and EquipBind are this class's own bool properties, on bits 24 and 25 (values
    /// 16777216 and 33554432).
    /// </summary>
    public bool BuyBind
    {
        get
        {
            if ((_mask0 >> 24 & 1) == 0)
            {
                _mask0 += 16777216;
                _BuyBind = GetLuaTableValueTemplete<bool>(_lt,"BuyBind");
            }
            return _BuyBind;
        }
        set
        {
            if ((_mask0 >> 24 & 1) == 0)
            {
                _mask0 += 16777216;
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
            if ((_mask0 >> 25 & 1) == 0)
            {
                _mask0 += 33554432;
                _EquipBind = GetLuaTableValueTemplete<bool>(_lt,"EquipBind");
            }
            return _EquipBind;
        }
        set
        {
            if ((_mask0 >> 25 & 1) == 0)
            {
                _mask0 += 33554432;
            }
            _EquipBind = value;
        }
    }

    /// <summary>
    /// info:是否可合成
    /// </summary>
    public override bool CanCompose
    {
        get
        {
            if ((_mask0 >> 26 & 1) == 0)
            {
                _mask0 += 67108864;
                _CanCompose = GetLuaTableValueTemplete<bool>(_lt,"CanCompose");
            }
            return _CanCompose;
        }
        set
        {
            if ((_mask0 >> 26 & 1) == 0)
            {
                _mask0 += 67108864;
            }
            _CanCompose = value;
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
                // gainWays uses the one-dimensional list reader. As with the other lists, the
                // cached object is handed to callers as is.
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
    /// info:是否自动穿戴
    /// </summary>
    private bool _AudoDress;
    /// <summary>
    /// The key passed to the reader is the property name exactly as spelled here. This property
    /// owns bit 28 (value 268435456).
    /// </summary>
    public bool AudoDress
    {
        get
        {
            if ((_mask0 >> 28 & 1) == 0)
            {
                _mask0 += 268435456;
                _AudoDress = GetLuaTableValueTemplete<bool>(_lt,"AudoDress");
            }
            return _AudoDress;
        }
        set
        {
            if ((_mask0 >> 28 & 1) == 0)
            {
                _mask0 += 268435456;
            }
            _AudoDress = value;
        }
    }

    /// <summary>
    /// info:跳转方式
    /// </summary>
    private List<string> _Jump;
    /// <summary>
    /// Jump holds the highest bit used here, bit 29 (value 536870912). A fully read instance
    /// therefore has _mask0 = 2^30 − 1 = 1073741823, and bits 30 and 31 stay free.
    /// </summary>
    public List<string> Jump
    {
        get
        {
            if ((_mask0 >> 29 & 1) == 0)
            {
                _mask0 += 536870912;
                // Reads a list of strings. An assigned null stays cached, because the setter also
                // marks bit 29.
                _Jump = GetLuaTable1DListTemplete<string>(_lt,"Jump");
            }
            return _Jump;
        }
        set
        {
            if ((_mask0 >> 29 & 1) == 0)
            {
                _mask0 += 536870912;
            }
            _Jump = value;
        }
    }
}
