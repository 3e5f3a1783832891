/*
 * Holds one row of title configuration taken from a Lua table and turns each column into a
 * property that is read on first use. Each getter checks its own bit in _mask0. If the bit is
 * clear, it sets the bit, reads the column from the inherited _lt table through a base-class
 * helper, and keeps the result in the backing field. Setters set the same bit without reading the
 * table, so an assigned value replaces the table value for the life of the instance. The
 * properties share only _mask0 and _lt, so they can be read in any order.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// _ID and _lt are not declared in this class, so they come from ConfigBase; ID overrides the base
/// property and uses the same lazy pattern as every other property here.
/// </summary>
public class ConfigTitleconfig : ConfigBase
{
    /// <summary>
    /// Holds one flag bit per property, from bit 0 for ID to bit 21 for effectName. A set bit means
    /// the backing field is final and the table is not read again. The mask starts at 0, so the
    /// first get of each property goes to the table. Example: reading Name sets it to 2, then
    /// reading Priority makes it 34 (2 + 32).
    /// </summary>
    private int _mask0;

    private string _Name; //名称
    private string _PicName; //显示图片名称(匹配icon atlas)
    private string _Des; //描述
    private string _GetWay; //获取描述
    private int _Priority; //优先级
    private int _AutoChange; //是否自动切换
    private string _Progress; //获取进度条
    private string _SpecialName; //特殊称号显示
    private int _Subtype; //子类型

    private List<List<int>> _Attrs; //获得属性
    private List<int> _GivenCondition; //赠送条件

    private string _TitleColor; //称号颜色
    private int _ChatBubbleId; //聊天气泡id
    private int _IsForever; //是否永久显示
    private int _TimeType; //时间类型
    private string _TimeLimit; //称号时间限制
    private int _TitleType; //头显类型
    private int _Order; //排序权重
    private string _FightNum; //效果
    private int _AutoHide; //auto hide
    private string _effectName; //展示称号特效名
    
    public override int ID
    {
        get
        {
            // Tests bit 0, so the table read below runs at most once per instance.
            if ((_mask0 & 1) == 0)
            {
                // The += works as a bitwise OR only because the test above has shown the bit is
                // zero; an unconditional add would carry into the next property's bit. The bit is
                // set before the read, so if the helper throws, later gets return whatever _ID
                // already holds and do not retry.
                _mask0+=1;
                _ID = GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set
        {
            if ((_mask0 & 1) == 0)
            {
                // Setting the bit without reading means an assigned ID takes precedence over the
                // table, and no later get overwrites it.
                _mask0+=1;
            }
            _ID = value; }
    }
    public string Name
    {
        get
        {
            // Shift binds tighter than &, so this reads (_mask0 >> 1) & 1, the Name flag; each
            // later property uses the same test with its own bit number and a matching power of
            // two in the add.
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2;
                // String columns go through GetLuaTableString and numeric columns through
                // GetLuaTableValueTemplete<T>; the quoted key is the only link between this
                // property and its column in _lt.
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
    public string PicName
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4;
                _PicName = GetLuaTableString(_lt, "PicName");
            }
            return _PicName;
        }
        set
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4;
            }
            _PicName = value; }
    }
    public string Des
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8;
                _Des = GetLuaTableString(_lt, "Des");
            }
            return _Des;
        }
        set
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8;
            }
            _Des = value; }
    }
    public string GetWay
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0+=16;
                _GetWay = GetLuaTableString(_lt, "GetWay");
            }
            return _GetWay;
        }
        set
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0+=16;
            }
            _GetWay = value; }
    }
    public int Priority
    {
        get
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0+=32;
                // Bit 5 and the constant 32 must stay paired; if they disagree, the getter reloads
                // on every call or the flag lands on another property's bit.
                _Priority = GetLuaTableValueTemplete<int>(_lt, "Priority");
            }
            return _Priority;
        }
        set
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0+=32;
            }
            _Priority = value; }
    }
    public int AutoChange
    {
        get
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0+=64;
                _AutoChange = GetLuaTableValueTemplete<int>(_lt, "AutoChange");
            }
            return _AutoChange;
        }
        set
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0+=64;
            }
            _AutoChange = value; }
    }
    public string Progress
    {
        get
        {
            if ((_mask0 >> 7 & 1) == 0)
            {
                _mask0+=128;
                _Progress = GetLuaTableString(_lt, "Progress");
            }
            return _Progress;
        }
        set
        {
            if ((_mask0 >> 7 & 1) == 0)
            {
                _mask0+=128;
            }
            _Progress = value; }
    }
    public string SpecialName
    {
        get
        {
            if ((_mask0 >> 8 & 1) == 0)
            {
                _mask0+=256;
                _SpecialName = GetLuaTableString(_lt, "SpecialName");
            }
            return _SpecialName;
        }
        set
        {
            if ((_mask0 >> 8 & 1) == 0)
            {
                _mask0+=256;
            }
            _SpecialName = value; }
    }
    public int Subtype
    {
        get
        {
            if ((_mask0 >> 9 & 1) == 0)
            {
                _mask0+=512;
                _Subtype = GetLuaTableValueTemplete<int>(_lt, "Subtype");
            }
            return _Subtype;
        }
        set
        {
            if ((_mask0 >> 9 & 1) == 0)
            {
                _mask0+=512;
            }
            _Subtype = value; }
    }
    public List<List<int>> Attrs
    {
        get
        {
            if ((_mask0 >> 10 & 1) == 0)
            {
                _mask0+=1024;
                // Reads a list of int lists; the shape of each inner list comes only from the
                // table data. Each get returns the same cached list object, so a caller that
                // changes it changes what every later reader of this instance sees.
                _Attrs = GetLuaTable2DListTemplete<int>(_lt, "Attrs");
            }
            return _Attrs;
        }
        set
        {
            if ((_mask0 >> 10 & 1) == 0)
            {
                _mask0+=1024;
            }
            _Attrs = value; }
    }
    public List<int> GivenCondition
    {
        get
        {
            if ((_mask0 >> 11 & 1) == 0)
            {
                _mask0+=2048;
                // Unlike Attrs, this column is read as a flat list of ints through the 1D helper.
                _GivenCondition = GetLuaTable1DListTemplete<int>(_lt, "GivenCondition");
            }
            return _GivenCondition;
        }
        set
        {
            if ((_mask0 >> 11 & 1) == 0)
            {
                _mask0+=2048;
            }
            // Assigning a list keeps that reference as it is; later changes to it by the caller
            // are visible through the getter.
            _GivenCondition = value; }
    }
    public string TitleColor
    {
        get
        {
            if ((_mask0 >> 12 & 1) == 0)
            {
                _mask0+=4096;
                _TitleColor = GetLuaTableString(_lt, "TitleColor");
            }
            return _TitleColor;
        }
        set
        {
            if ((_mask0 >> 12 & 1) == 0)
            {
                _mask0+=4096;
            }
            _TitleColor = value; }
    }
    public int ChatBubbleId
    {
        get
        {
            if ((_mask0 >> 13 & 1) == 0)
            {
                _mask0+=8192;
                _ChatBubbleId = GetLuaTableValueTemplete<int>(_lt, "ChatBubbleId");
            }
            return _ChatBubbleId;
        }
        set
        {
            if ((_mask0 >> 13 & 1) == 0)
            {
                _mask0+=8192;
            }
            _ChatBubbleId = value; }
    }
    public int IsForever
    {
        get
        {
            if ((_mask0 >> 14 & 1) == 0)
            {
                _mask0+=16384;
                // Read as a plain int; this class does not turn it into a bool.
                _IsForever = GetLuaTableValueTemplete<int>(_lt, "IsForever");
            }
            return _IsForever;
        }
        set
        {
            if ((_mask0 >> 14 & 1) == 0)
            {
                _mask0+=16384;
            }
            _IsForever = value; }
    }
    public int TimeType
    {
        get
        {
            if ((_mask0 >> 15 & 1) == 0)
            {
                _mask0+=32768;
                _TimeType = GetLuaTableValueTemplete<int>(_lt, "TimeType");
            }
            return _TimeType;
        }
        set
        {
            if ((_mask0 >> 15 & 1) == 0)
            {
                _mask0+=32768;
            }
            _TimeType = value; }
    }
    public string TimeLimit
    {
        get
        {
            if ((_mask0 >> 16 & 1) == 0)
            {
                _mask0+=65536;
                // The time limit is cached as raw text; nothing in this class parses it.
                _TimeLimit = GetLuaTableString(_lt, "TimeLimit");
            }
            return _TimeLimit;
        }
        set
        {
            if ((_mask0 >> 16 & 1) == 0)
            {
                _mask0+=65536;
            }
            _TimeLimit = value; }
    }
    public int TitleType
    {
        get
        {
            if ((_mask0 >> 17 & 1) == 0)
            {
                _mask0+=131072;
                _TitleType = GetLuaTableValueTemplete<int>(_lt, "TitleType");
            }
            return _TitleType;
        }
        set
        {
            if ((_mask0 >> 17 & 1) == 0)
            {
                _mask0+=131072;
            }
            _TitleType = value; }
    }
    public int Order
    {
        get
        {
            if ((_mask0 >> 18 & 1) == 0)
            {
                _mask0+=262144;
                _Order = GetLuaTableValueTemplete<int>(_lt, "Order");
            }
            return _Order;
        }
        set
        {
            if ((_mask0 >> 18 & 1) == 0)
            {
                _mask0+=262144;
            }
            _Order = value; }
    }
    public string FightNum
    {
        get
        {
            if ((_mask0 >> 19 & 1) == 0)
            {
                _mask0+=524288;
                // Read and returned as a string; no numeric conversion happens here.
                _FightNum = GetLuaTableString(_lt, "FightNum");
            }
            return _FightNum;
        }
        set
        {
            if ((_mask0 >> 19 & 1) == 0)
            {
                _mask0+=524288;
            }
            _FightNum = value; }
    }
    public int AutoHide
    {
        get
        {
            if ((_mask0 >> 20 & 1) == 0)
            {
                _mask0+=1048576;
                // Bit 20 of the mask; with effectName at bit 21, bits 22 to 30 of this int are
                // still free for further columns.
                _AutoHide = GetLuaTableValueTemplete<int>(_lt, "AutoHide");
            }
            return _AutoHide;
        }
        set
        {
            if ((_mask0 >> 20 & 1) == 0)
            {
                _mask0+=1048576;
            }
            _AutoHide = value; }
    }
    public string effectName
    {
        get
        {
            if ((_mask0 >> 21 & 1) == 0)
            {
                // Bit 21 is the highest bit this class uses. As in every getter, the bit is set
                // before the read, so a failing read leaves the field at its default and is not
                // retried.
                _mask0+=2097152;
                _effectName = GetLuaTableString(_lt, "effectName");
            }
            return _effectName;
        }
        set
        {
            // If effectName is assigned before it is ever read, the "effectName" column is never
            // loaded for this instance.
            if ((_mask0 >> 21 & 1) == 0)
            {
                _mask0+=2097152;
            }
            _effectName = value; }
    }
}
