/*
 * Holds one row of item configuration from a Lua table: display data (name, icon, order, quality),
 * model ids, scales, rotations and offsets for the 3D model, effect and skill data, and visibility
 * flags. Each property loads its column from the inherited _lt on first get and caches it in a
 * backing field, with one bit of _mask0 per property recording that the field is filled. Setters
 * mark the same bit, so assigned values take precedence over the table. List properties return the
 * cached list object itself.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// _ID and _lt come from ConfigBase; ID overrides the base property with the same bit-0 lazy load
/// used by the other properties.
/// </summary>
public class ConfigTrump : ConfigBase
{
    /// <summary>
    /// Uses bits 0 (ID) through 19 (IsHiding); for example, reading only ModelScale and UIScale
    /// gives 384 (128 + 256).
    /// </summary>
    private int _mask0;

    private string _Name; //名称
    private string _Icon; //icon
    private int _Order; //优先级顺序
    private int _Quality; //品质

    private int _ResModelId; //资源ID
    private int _ResModelId2; //神行技资源
    private float _ModelScale; //模型缩放
    private float _UIScale; //UI模型缩放
    private List<int> _UIModelRotation; //UI模型旋转
    private List<float> _UIModelOffset; //模型偏移相机的坐标(x:前后,y:左右,z:上下)
    private float _OffsetX; //X坐标偏移
    private float _OffsetY; //Y坐标偏移
    private float _OffsetZ; //Z坐标偏移
    private float _Rotate; //旋转

    private List<List<string>> _TrumpEffect; //宝物属性
    private string _TrumpSkillList; //宝物技能

    private int _Appearance; //显隐
    private int _changerId; //切换配表ID
    private int _IsHiding; //是否隐藏

    public override int ID
    {
        get
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0+=1;
                // The bit is already set, so if this read throws, _ID keeps its previous value and
                // later gets return it without reading the table again.
                _ID = GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0+=1;
            }
            _ID = value; }
    }
    public string Name
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2;
                _Name = GetLuaTableString(_lt, "Name");
            }
            return _Name;
        }
        set
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2;
            }
            _Name = value; }
    }
    public string Icon
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4;
                _Icon = GetLuaTableString(_lt, "Icon");
            }
            return _Icon;
        }
        set
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4;
            }
            _Icon = value; }
    }
    public int Order
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8;
                // Order is cached as read; this class does no sorting itself.
                _Order = GetLuaTableValueTemplete<int>(_lt, "Order");
            }
            return _Order;
        }
        set
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8;
            }
            _Order = value; }
    }
    public int Quality
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0+=16;
                _Quality = GetLuaTableValueTemplete<int>(_lt, "Quality");
            }
            return _Quality;
        }
        set
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0+=16;
            }
            _Quality = value; }
    }
    public int ResModelId
    {
        get
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0+=32;
                _ResModelId = GetLuaTableValueTemplete<int>(_lt, "ResModelId");
            }
            return _ResModelId;
        }
        set
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0+=32;
            }
            _ResModelId = value; }
    }
    public int ResModelId2
    {
        get
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0+=64;
                // ResModelId and ResModelId2 are separate columns with separate bits (5 and 6), so
                // loading one does not load the other.
                _ResModelId2 = GetLuaTableValueTemplete<int>(_lt, "ResModelId2");
            }
            return _ResModelId2;
        }
        set
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0+=64;
            }
            _ResModelId2 = value; }
    }
    public float ModelScale
    {
        get
        {
            if ((_mask0 >> 7 & 1) == 0)
            {
                _mask0+=128;
                // Scales and offsets use the float form of the generic helper, while ids, order
                // and quality use the int form.
                _ModelScale = GetLuaTableValueTemplete<float>(_lt, "ModelScale");
            }
            return _ModelScale;
        }
        set
        {
            if ((_mask0 >> 7 & 1) == 0)
            {
                _mask0+=128;
            }
            _ModelScale = value; }
    }
    public float UIScale
    {
        get
        {
            if ((_mask0 >> 8 & 1) == 0)
            {
                _mask0+=256;
                _UIScale = GetLuaTableValueTemplete<float>(_lt, "UIScale");
            }
            return _UIScale;
        }
        set
        {
            if ((_mask0 >> 8 & 1) == 0)
            {
                _mask0+=256;
            }
            _UIScale = value; }
    }
    public List<int> UIModelRotation
    {
        get
        {
            if ((_mask0 >> 9 & 1) == 0)
            {
                _mask0+=512;
                // The rotation is read as a list of ints, while the offset below is read as a list
                // of floats.
                _UIModelRotation = GetLuaTable1DListTemplete<int>(_lt, "UIModelRotation");
            }
            return _UIModelRotation;
        }
        set
        {
            if ((_mask0 >> 9 & 1) == 0)
            {
                _mask0+=512;
            }
            _UIModelRotation = value; }
    }
    public List<float> UIModelOffset
    {
        get
        {
            if ((_mask0 >> 10 & 1) == 0)
            {
                _mask0+=1024;
                // The meaning of each element comes from the field comment; this getter neither
                // checks the list length nor pads it.
                _UIModelOffset = GetLuaTable1DListTemplete<float>(_lt, "UIModelOffset");
            }
            return _UIModelOffset;
        }
        set
        {
            if ((_mask0 >> 10 & 1) == 0)
            {
                _mask0+=1024;
            }
            _UIModelOffset = value; }
    }
    public float OffsetX
    {
        get
        {
            if ((_mask0 >> 11 & 1) == 0)
            {
                _mask0+=2048;
                // OffsetX, OffsetY and OffsetZ are scalar columns read separately from
                // UIModelOffset; nothing here keeps the two sets of values consistent.
                _OffsetX = GetLuaTableValueTemplete<float>(_lt, "OffsetX");
            }
            return _OffsetX;
        }
        set
        {
            if ((_mask0 >> 11 & 1) == 0)
            {
                _mask0+=2048;
            }
            _OffsetX = value; }
    }
    public float OffsetY
    {
        get
        {
            if ((_mask0 >> 12 & 1) == 0)
            {
                _mask0+=4096;
                _OffsetY = GetLuaTableValueTemplete<float>(_lt, "OffsetY");
            }
            return _OffsetY;
        }
        set
        {
            if ((_mask0 >> 12 & 1) == 0)
            {
                _mask0+=4096;
            }
            _OffsetY = value; }
    }
    public float OffsetZ
    {
        get
        {
            if ((_mask0 >> 13 & 1) == 0)
            {
                _mask0+=8192;
                _OffsetZ = GetLuaTableValueTemplete<float>(_lt, "OffsetZ");
            }
            return _OffsetZ;
        }
        set
        {
            if ((_mask0 >> 13 & 1) == 0)
            {
                _mask0+=8192;
            }
            _OffsetZ = value; }
    }
    public float Rotate
    {
        get
        {
            if ((_mask0 >> 14 & 1) == 0)
            {
                _mask0+=16384;
                // Rotate is a single float column that is loaded separately from the
                // UIModelRotation list.
                _Rotate = GetLuaTableValueTemplete<float>(_lt, "Rotate");
            }
            return _Rotate;
        }
        set
        {
            if ((_mask0 >> 14 & 1) == 0)
            {
                _mask0+=16384;
            }
            _Rotate = value; }
    }
    public List<List<string>> TrumpEffect
    {
        get
        {
            if ((_mask0 >> 15 & 1) == 0)
            {
                _mask0+=32768;
                // Reads a list of string lists; each get returns the same nested list object, so
                // changes made by a caller remain in this row.
                _TrumpEffect = GetLuaTable2DListTemplete<string>(_lt, "TrumpEffect");
            }
            return _TrumpEffect;
        }
        set
        {
            if ((_mask0 >> 15 & 1) == 0)
            {
                _mask0+=32768;
            }
            _TrumpEffect = value; }
    }
    public string TrumpSkillList
    {
        get
        {
            if ((_mask0 >> 16 & 1) == 0)
            {
                _mask0+=65536;
                // Kept as one raw string; nothing in this class splits it into individual skills.
                _TrumpSkillList = GetLuaTableString(_lt, "TrumpSkillList");
            }
            return _TrumpSkillList;
        }
        set
        {
            if ((_mask0 >> 16 & 1) == 0)
            {
                _mask0+=65536;
            }
            _TrumpSkillList = value; }
    }
    public int Appearance
    {
        get
        {
            if ((_mask0 >> 17 & 1) == 0)
            {
                _mask0+=131072;
                _Appearance = GetLuaTableValueTemplete<int>(_lt, "Appearance");
            }
            return _Appearance;
        }
        set
        {
            if ((_mask0 >> 17 & 1) == 0)
            {
                _mask0+=131072;
            }
            _Appearance = value; }
    }
    public int changerId
    {
        get
        {
            if ((_mask0 >> 18 & 1) == 0)
            {
                _mask0+=262144;
                // The key "changerId" starts with a lowercase letter, like the property; the
                // lookup depends only on this exact string.
                _changerId = GetLuaTableValueTemplete<int>(_lt, "changerId");
            }
            return _changerId;
        }
        set
        {
            if ((_mask0 >> 18 & 1) == 0)
            {
                _mask0+=262144;
            }
            _changerId = value; }
    }
    public int IsHiding
    {
        get
        {
            if ((_mask0 >> 19 & 1) == 0)
            {
                _mask0+=524288;
                // IsHiding is read as an int, not a bool, and uses bit 19, the highest bit in this
                // class, which leaves bits 20 to 30 of the mask free.
                _IsHiding = GetLuaTableValueTemplete<int>(_lt, "IsHiding");
            }
            return _IsHiding;
        }
        set
        {
            // Setting IsHiding first stops its column from ever being loaded, so later gets return
            // the assigned value.
            if ((_mask0 >> 19 & 1) == 0)
            {
                _mask0+=524288;
            }
            _IsHiding = value; }
    }
}
