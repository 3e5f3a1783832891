/*
 * Gives typed, lazily loaded access to the fields of one item record in the table _lt, with a
 * smaller field set than the equipment-style classes. The int _mask0 keeps one bit per property.
 * The first get sets the bit and reads the key, later gets return the cache, and a setter sets the
 * bit and stores its value without reading. All properties but specialIcon override ConfigItemBase
 * and cache into inherited fields.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ConfigItemmoney : ConfigItemBase
{
    /// <summary>
    /// Bits 0 to 13 are used, one per property in declaration order. The positions differ from the
    /// other item classes; for example, ItemName is bit 1 here. A fully read instance holds 2^14 −
    /// 1 = 16383.
    /// </summary>
    private int _mask0;
    /// <summary>
    /// info:ID
    /// </summary>
    public override int ID
    {
        get
        {
            // A clear bit 0 means ID has not yet been read or assigned.
            if ((_mask0 & 1) == 0)
            {
                // Incrementing sets bit 0 alone because the test just found it clear; for example,
                // 6 becomes 7.
                _mask0++;
                _ID = GetLuaTableValueTemplete<int>(_lt,"ID");
            }
            return _ID;
        }
        set
        {
            // Assigning sets the flag too, so a later get keeps the assigned ID instead of reading
            // the table.
            if ((_mask0 & 1) == 0)
            {
                _mask0++;
            }
            _ID = value;
        }
    }

    /// <summary>
    /// info:物品名称
    /// </summary>
    public override string ItemName
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
                // Text fields use GetLuaTableString, while numbers and flags use the generic
                // reader.
                _ItemName = GetLuaTableString(_lt, "ItemName");
            }
            return _ItemName;
        }
        set
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
            }
            _ItemName = value;
        }
    }

    /// <summary>
    /// info:描述
    /// </summary>
    public override string Descript
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
                _Descript = GetLuaTableString(_lt, "Descript");
            }
            return _Descript;
        }
        set
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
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
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
                _FragmentIcon = GetLuaTableString(_lt, "FragmentIcon");
            }
            return _FragmentIcon;
        }
        set
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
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
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
                _Folder = GetLuaTableString(_lt, "Folder");
            }
            return _Folder;
        }
        set
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
            }
            _Folder = value;
        }
    }

    /// <summary>
    /// info:物品icon
    /// </summary>
    public override string Icon
    {
        get
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0 += 32;
                _Icon = GetLuaTableString(_lt, "Icon");
            }
            return _Icon;
        }
        set
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0 += 32;
            }
            _Icon = value;
        }
    }

    /// <summary>
    /// info:缩放比例
    /// </summary>
    public override float ScaleValue
    {
        get
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0 += 64;
                // ScaleValue is read as a float, under bit 6 (value 64).
                _ScaleValue = GetLuaTableValueTemplete<float>(_lt,"ScaleValue");
            }
            return _ScaleValue;
        }
        set
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0 += 64;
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
            if ((_mask0 >> 7 & 1) == 0)
            {
                _mask0 += 128;
                // ResModelId is read as an int, on bit 7 (value 128).
                _ResModelId = GetLuaTableValueTemplete<int>(_lt,"ResModelId");
            }
            return _ResModelId;
        }
        set
        {
            if ((_mask0 >> 7 & 1) == 0)
            {
                _mask0 += 128;
            }
            _ResModelId = value;
        }
    }

    /// <summary>
    /// info:道具类型名字
    /// </summary>
    public override string TypeName
    {
        get
        {
            if ((_mask0 >> 8 & 1) == 0)
            {
                _mask0 += 256;
                _TypeName = GetLuaTableString(_lt, "TypeName");
            }
            return _TypeName;
        }
        set
        {
            if ((_mask0 >> 8 & 1) == 0)
            {
                _mask0 += 256;
            }
            _TypeName = value;
        }
    }

    /// <summary>
    /// info:是否可合成
    /// </summary>
    public override bool CanCompose
    {
        get
        {
            if ((_mask0 >> 9 & 1) == 0)
            {
                _mask0 += 512;
                // CanCompose reads a bool, on bit 9 (value 512).
                _CanCompose = GetLuaTableValueTemplete<bool>(_lt,"CanCompose");
            }
            return _CanCompose;
        }
        set
        {
            if ((_mask0 >> 9 & 1) == 0)
            {
                _mask0 += 512;
            }
            _CanCompose = value;
        }
    }

    /// <summary>
    /// info:物品类型
    /// </summary>
    public override byte Type
    {
        get
        {
            if ((_mask0 >> 10 & 1) == 0)
            {
                _mask0 += 1024;
                // Type is read as a byte, on bit 10 (value 1024).
                _Type = GetLuaTableValueTemplete<byte>(_lt,"Type");
            }
            return _Type;
        }
        set
        {
            if ((_mask0 >> 10 & 1) == 0)
            {
                _mask0 += 1024;
            }
            _Type = value;
        }
    }

    /// <summary>
    /// info:物品品质
    /// </summary>
    public override byte Quality
    {
        get
        {
            if ((_mask0 >> 11 & 1) == 0)
            {
                _mask0 += 2048;
                // Quality sits on bit 11 (value 2048) here, a different bit from Quality in the
                // other item classes.
                _Quality = GetLuaTableValueTemplete<byte>(_lt,"Quality");
            }
            return _Quality;
        }
        set
        {
            if ((_mask0 >> 11 & 1) == 0)
            {
                _mask0 += 2048;
            }
            _Quality = value;
        }
    }

    /// <summary>
    /// info:原生icon数组
    /// </summary>
    private List<string> _specialIcon;
    /// <summary>
    /// specialIcon is the one property here with its own private field. The getter returns the
    /// cached list object itself, so a caller's changes to it persist for this instance.
    /// </summary>
    public List<string> specialIcon
    {
        get
        {
            if ((_mask0 >> 12 & 1) == 0)
            {
                _mask0 += 4096;
                // Bit 12 is set before the read, so even a null result counts as loaded and is not
                // reread.
                _specialIcon = GetLuaTable1DListTemplete<string>(_lt,"specialIcon");
            }
            return _specialIcon;
        }
        set
        {
            if ((_mask0 >> 12 & 1) == 0)
            {
                _mask0 += 4096;
            }
            _specialIcon = value;
        }
    }

    /// <summary>
    /// info:物品是否是宠物物品类型
    /// </summary>
    public override int petItemType
    {
        get
        {
            // petItemType takes the last bit used here, bit 13 (value 8192).
            if ((_mask0 >> 13 & 1) == 0)
            {
                _mask0 += 8192;
                _petItemType = GetLuaTableValueTemplete<int>(_lt,"petItemType");
            }
            return _petItemType;
        }
        set
        {
            if ((_mask0 >> 13 & 1) == 0)
            {
                _mask0 += 8192;
            }
            _petItemType = value;
        }
    }
}
