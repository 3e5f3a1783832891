/*
 * Lazily loads rows of several game configuration tables and exposes each column of a row as a
 * typed property backed by a private field. Each property getter checks its own bit in an Int32
 * mask. On the first read it sets that bit and copies the value out of the inherited _lt through a
 * ConfigBase helper picked by type: a generic value reader, a string reader, or a one- or
 * two-dimensional list reader. Every later read returns the cached field, and each setter sets the
 * same bit and stores the value, so an assigned property no longer consults the table. Property n
 * in declaration order owns bit n of _mask0, a class with more than 32 properties continues in
 * _mask1, and _lt must be in place before the first get of any property whose bit is still clear.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Holds 37 lazily read columns, the largest set here: ID through ExceptOpenServiceDay fill all 32
/// bits of _mask0, and beforeOpenServiceDay through foretime use bits 0 to 4 of _mask1.
/// </summary>
public class ConfigDailyactivites : ConfigBase
{
    /// <summary>
    /// Starts at 0, so every property begins unread. Bit n is set once property n has been read
    /// from _lt or assigned. Bits are only ever added, never cleared, so a value stays cached for
    /// the object's lifetime.
    /// </summary>
    private Int32 _mask0;
    /// <summary>
    /// Carries on from _mask0 for the 33rd and later properties, because a single Int32 has only 32
    /// bits. Bit 0 here belongs to beforeOpenServiceDay.
    /// </summary>
    private Int32 _mask1;

    /// <summary>
    /// Overrides the ConfigBase ID, but it still stores into the inherited _ID field. Reads or
    /// writes of _ID made through ConfigBase code therefore share this value, while the mask bit
    /// that guards it lives here.
    /// </summary>
    public override Int32 ID
    {
        get
        {
                // Bit 0 of _mask0 is clear until the first get or set, so only that first access
                // reaches the table.
                if ((_mask0 & 1) == 0)
                {
                    // Adding the power of two gives the same result as a bitwise OR, because it
                    // only runs when the bit is clear and so can never carry into the next bit.
                    // With bit 0 clear and _mask0 = 8, the sum is 9.
                    _mask0 += (Int32)Math.Pow(2, 0);
                    // The bit is set before the read. If GetLuaTableValueTemplete throws, later
                    // gets skip the table and return _ID as it stood, 0 for an unread field,
                    // instead of trying again.
                    _ID = this.GetLuaTableValueTemplete<Int32>(this._lt,"ID");
                }
            return _ID;
        }
        set
        {
            // A setter that finds the bit still clear marks the property as loaded. A get that
            // follows will then return the assigned value rather than overwriting it from _lt.
            if ((_mask0 & 1) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 0);
            }
            // Assigning the same value twice is harmless. The bit is already set, so only the
            // field is rewritten.
            _ID = value;
        }
    }

    private String _Name;
    /// <summary>
    /// Strings come from GetLuaTableString instead of the generic value reader. The key passed is
    /// the exact column name, so a renamed column must be renamed in the literal too.
    /// </summary>
    public String Name
    {
        get
        {
                // The masks are powers of two matching the exponent passed to Math.Pow below, here
                // 2 = 2^1. Each of these literals has to stay in step with its exponent, or the
                // check and the update would guard different bits.
                if ((_mask0 & 2) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 1);
                    _Name = GetLuaTableString(this._lt,"Name");
                }
            return _Name;
        }
        set
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 1);
            }
            _Name = value;
        }
    }

    private String _LargeTypeName;
    public String LargeTypeName
    {
        get
        {
                // Worked example: after reading ID, Name and MinLevel in any order, _mask0 = 1 + 2
                // + 8 = 11. Then 11 & 4 = 0, so the first get of LargeTypeName reads the table and
                // _mask0 becomes 15.
                if ((_mask0 & 4) == 0)
                {
                    // Math.Pow returns a double. The cast is exact for these small integer powers,
                    // so (Int32)Math.Pow(2, 2) is 4.
                    _mask0 += (Int32)Math.Pow(2, 2);
                    _LargeTypeName = GetLuaTableString(this._lt,"LargeTypeName");
                }
            return _LargeTypeName;
        }
        set
        {
            if ((_mask0 & 4) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 2);
            }
            _LargeTypeName = value;
        }
    }

    private Int32 _MinLevel;
    public Int32 MinLevel
    {
        get
        {
                if ((_mask0 & 8) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 3);
                    // MinLevel and MaxLevel own separate bits, 8 and 16, and are read
                    // independently. Fetching one does not load the other.
                    _MinLevel = this.GetLuaTableValueTemplete<Int32>(this._lt,"MinLevel");
                }
            return _MinLevel;
        }
        set
        {
            if ((_mask0 & 8) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 3);
            }
            _MinLevel = value;
        }
    }

    private Int32 _MaxLevel;
    public Int32 MaxLevel
    {
        get
        {
                if ((_mask0 & 16) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 4);
                    _MaxLevel = this.GetLuaTableValueTemplete<Int32>(this._lt,"MaxLevel");
                }
            return _MaxLevel;
        }
        set
        {
            if ((_mask0 & 16) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 4);
            }
            _MaxLevel = value;
        }
    }

    private Int32 _Sort;
    public Int32 Sort
    {
        get
        {
                // Bit 5, value 32. Each getter tests only its own bit, so the order in which
                // callers touch properties does not change which values are loaded.
                if ((_mask0 & 32) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 5);
                    _Sort = this.GetLuaTableValueTemplete<Int32>(this._lt,"Sort");
                }
            return _Sort;
        }
        set
        {
            if ((_mask0 & 32) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 5);
            }
            _Sort = value;
        }
    }

    private String _Icon;
    public String Icon
    {
        get
        {
                if ((_mask0 & 64) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 6);
                    // Icon is stored as the raw string from the table. Any path or name lookup
                    // built on it happens outside this class.
                    _Icon = GetLuaTableString(this._lt,"Icon");
                }
            return _Icon;
        }
        set
        {
            if ((_mask0 & 64) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 6);
            }
            _Icon = value;
        }
    }

    private Int32 _MaxCount;
    public Int32 MaxCount
    {
        get
        {
                if ((_mask0 & 128) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 7);
                    _MaxCount = this.GetLuaTableValueTemplete<Int32>(this._lt,"MaxCount");
                }
            return _MaxCount;
        }
        set
        {
            if ((_mask0 & 128) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 7);
            }
            _MaxCount = value;
        }
    }

    private Int32 _NpcId;
    public Int32 NpcId
    {
        get
        {
                if ((_mask0 & 256) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 8);
                    // The generic reader is given Int32 as its type argument, and the field type
                    // matches it. A change to a column's type has to change the field, the
                    // property and this type argument together.
                    _NpcId = this.GetLuaTableValueTemplete<Int32>(this._lt,"NpcId");
                }
            return _NpcId;
        }
        set
        {
            if ((_mask0 & 256) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 8);
            }
            _NpcId = value;
        }
    }

    private String _LimitType;
    public String LimitType
    {
        get
        {
                if ((_mask0 & 512) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 9);
                    _LimitType = GetLuaTableString(this._lt,"LimitType");
                }
            return _LimitType;
        }
        set
        {
            if ((_mask0 & 512) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 9);
            }
            _LimitType = value;
        }
    }

    private String _Desc;
    public String Desc
    {
        get
        {
                if ((_mask0 & 1024) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 10);
                    _Desc = GetLuaTableString(this._lt,"Desc");
                }
            return _Desc;
        }
        set
        {
            if ((_mask0 & 1024) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 10);
            }
            _Desc = value;
        }
    }

    /// <summary>
    /// The property name starts in lower case, as the table column does. The key "reward" is
    /// case-sensitive against the table, so it must not be capitalised to match C# naming.
    /// </summary>
    private String _reward;
    public String reward
    {
        get
        {
                if ((_mask0 & 2048) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 11);
                    // Reward data stays a single string here. Splitting or parsing it is left to
                    // the callers of reward.
                    _reward = GetLuaTableString(this._lt,"reward");
                }
            return _reward;
        }
        set
        {
            if ((_mask0 & 2048) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 11);
            }
            _reward = value;
        }
    }

    private Int32 _TimeType;
    public Int32 TimeType
    {
        get
        {
                if ((_mask0 & 4096) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 12);
                    _TimeType = this.GetLuaTableValueTemplete<Int32>(this._lt,"TimeType");
                }
            return _TimeType;
        }
        set
        {
            if ((_mask0 & 4096) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 12);
            }
            _TimeType = value;
        }
    }

    /// <summary>
    /// A nested list, filled on first get by the two-dimensional list reader.
    /// </summary>
    private List<List<Int32> > _OpenDay;
    public List<List<Int32> > OpenDay
    {
        get
        {
                if ((_mask0 & 8192) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 13);
                    // The field holds the reference the reader returned, and every later get hands
                    // back that same list. Callers that add to or remove from OpenDay or its inner
                    // lists therefore change the cached data seen by all later reads.
                    _OpenDay = this.GetLuaTable2DListTemplete<Int32>(this._lt,"OpenDay");
                }
            return _OpenDay;
        }
        set
        {
            if ((_mask0 & 8192) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 13);
            }
            // Assigning replaces the reference outright. A null assignment is stored as is, and
            // later gets return null without consulting _lt.
            _OpenDay = value;
        }
    }

    private String _OpenTime;
    public String OpenTime
    {
        get
        {
                if ((_mask0 & 16384) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 14);
                    // OpenTime is kept as a string, unlike the numeric day lists in OpenDay. Any
                    // time parsing is outside this class.
                    _OpenTime = GetLuaTableString(this._lt,"OpenTime");
                }
            return _OpenTime;
        }
        set
        {
            if ((_mask0 & 16384) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 14);
            }
            _OpenTime = value;
        }
    }

    private Int32 _ClearndWnd;
    public Int32 ClearndWnd
    {
        get
        {
                if ((_mask0 & 32768) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 15);
                    _ClearndWnd = this.GetLuaTableValueTemplete<Int32>(this._lt,"ClearndWnd");
                }
            return _ClearndWnd;
        }
        set
        {
            if ((_mask0 & 32768) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 15);
            }
            _ClearndWnd = value;
        }
    }

    private Int32 _OpenFunType;
    public Int32 OpenFunType
    {
        get
        {
                if ((_mask0 & 65536) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 16);
                    _OpenFunType = this.GetLuaTableValueTemplete<Int32>(this._lt,"OpenFunType");
                }
            return _OpenFunType;
        }
        set
        {
            if ((_mask0 & 65536) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 16);
            }
            _OpenFunType = value;
        }
    }

    private String _OpenFunParam;
    public String OpenFunParam
    {
        get
        {
                if ((_mask0 & 131072) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 17);
                    _OpenFunParam = GetLuaTableString(this._lt,"OpenFunParam");
                }
            return _OpenFunParam;
        }
        set
        {
            if ((_mask0 & 131072) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 17);
            }
            _OpenFunParam = value;
        }
    }

    private String _noticeDesc;
    public String noticeDesc
    {
        get
        {
                if ((_mask0 & 262144) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 18);
                    _noticeDesc = GetLuaTableString(this._lt,"noticeDesc");
                }
            return _noticeDesc;
        }
        set
        {
            if ((_mask0 & 262144) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 18);
            }
            _noticeDesc = value;
        }
    }

    /// <summary>
    /// Boolean columns use the same generic reader with Boolean as the type argument. They share
    /// _mask0 with the numeric and string columns, one bit each.
    /// </summary>
    private Boolean _canOpenInCopy;
    public Boolean canOpenInCopy
    {
        get
        {
                if ((_mask0 & 524288) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 19);
                    // Bit 19, value 524288 = 2^19.
                    _canOpenInCopy = this.GetLuaTableValueTemplete<Boolean>(this._lt,"canOpenInCopy");
                }
            return _canOpenInCopy;
        }
        set
        {
            if ((_mask0 & 524288) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 19);
            }
            _canOpenInCopy = value;
        }
    }

    private Int32 _ShowInWeek;
    public Int32 ShowInWeek
    {
        get
        {
                if ((_mask0 & 1048576) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 20);
                    _ShowInWeek = this.GetLuaTableValueTemplete<Int32>(this._lt,"ShowInWeek");
                }
            return _ShowInWeek;
        }
        set
        {
            if ((_mask0 & 1048576) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 20);
            }
            _ShowInWeek = value;
        }
    }

    private Boolean _IsCanAlert;
    public Boolean IsCanAlert
    {
        get
        {
                if ((_mask0 & 2097152) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 21);
                    // Bit 21. Once this is set, an unread IsCanAlert and a false IsCanAlert can
                    // only be told apart by testing the mask, since both leave the field false.
                    _IsCanAlert = this.GetLuaTableValueTemplete<Boolean>(this._lt,"IsCanAlert");
                }
            return _IsCanAlert;
        }
        set
        {
            if ((_mask0 & 2097152) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 21);
            }
            _IsCanAlert = value;
        }
    }

    private Int32 _worldLv;
    public Int32 worldLv
    {
        get
        {
                if ((_mask0 & 4194304) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 22);
                    _worldLv = this.GetLuaTableValueTemplete<Int32>(this._lt,"worldLv");
                }
            return _worldLv;
        }
        set
        {
            if ((_mask0 & 4194304) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 22);
            }
            _worldLv = value;
        }
    }

    private Boolean _IsRecommend;
    public Boolean IsRecommend
    {
        get
        {
                if ((_mask0 & 8388608) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 23);
                    _IsRecommend = this.GetLuaTableValueTemplete<Boolean>(this._lt,"IsRecommend");
                }
            return _IsRecommend;
        }
        set
        {
            if ((_mask0 & 8388608) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 23);
            }
            _IsRecommend = value;
        }
    }

    private Boolean _CrossSForbiden;
    public Boolean CrossSForbiden
    {
        get
        {
                if ((_mask0 & 16777216) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 24);
                    // CrossSForbiden is spelled as in the table key. Correcting the spelling in
                    // the literal would look up a different column.
                    _CrossSForbiden = this.GetLuaTableValueTemplete<Boolean>(this._lt,"CrossSForbiden");
                }
            return _CrossSForbiden;
        }
        set
        {
            if ((_mask0 & 16777216) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 24);
            }
            _CrossSForbiden = value;
        }
    }

    private Boolean _IsOnlyShowTime;
    public Boolean IsOnlyShowTime
    {
        get
        {
                if ((_mask0 & 33554432) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 25);
                    _IsOnlyShowTime = this.GetLuaTableValueTemplete<Boolean>(this._lt,"IsOnlyShowTime");
                }
            return _IsOnlyShowTime;
        }
        set
        {
            if ((_mask0 & 33554432) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 25);
            }
            _IsOnlyShowTime = value;
        }
    }

    private String _ShowTimeDesc;
    public String ShowTimeDesc
    {
        get
        {
                if ((_mask0 & 67108864) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 26);
                    _ShowTimeDesc = GetLuaTableString(this._lt,"ShowTimeDesc");
                }
            return _ShowTimeDesc;
        }
        set
        {
            if ((_mask0 & 67108864) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 26);
            }
            _ShowTimeDesc = value;
        }
    }

    private Boolean _NotShow;
    public Boolean NotShow
    {
        get
        {
                if ((_mask0 & 134217728) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 27);
                    // Bit 27, value 134217728 = 2^27. Four bits of _mask0 remain after this, up to
                    // bit 31.
                    _NotShow = this.GetLuaTableValueTemplete<Boolean>(this._lt,"NotShow");
                }
            return _NotShow;
        }
        set
        {
            if ((_mask0 & 134217728) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 27);
            }
            _NotShow = value;
        }
    }

    private Int32 _RefActId;
    public Int32 RefActId
    {
        get
        {
                if ((_mask0 & 268435456) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 28);
                    _RefActId = this.GetLuaTableValueTemplete<Int32>(this._lt,"RefActId");
                }
            return _RefActId;
        }
        set
        {
            if ((_mask0 & 268435456) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 28);
            }
            _RefActId = value;
        }
    }

    private Int32 _ServerParamKey;
    public Int32 ServerParamKey
    {
        get
        {
                if ((_mask0 & 536870912) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 29);
                    _ServerParamKey = this.GetLuaTableValueTemplete<Int32>(this._lt,"ServerParamKey");
                }
            return _ServerParamKey;
        }
        set
        {
            if ((_mask0 & 536870912) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 29);
            }
            _ServerParamKey = value;
        }
    }

    /// <summary>
    /// Bit 30 is the highest bit whose power of two, 1073741824, fits as a positive Int32. So this
    /// is the last property that can use the Math.Pow cast.
    /// </summary>
    private Int32 _OpenWhenSeverDay;
    public Int32 OpenWhenSeverDay
    {
        get
        {
                // 1073741824 = 2^30. From here the only free bit left in _mask0 is the sign bit.
                if ((_mask0 & 1073741824) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 30);
                    _OpenWhenSeverDay = this.GetLuaTableValueTemplete<Int32>(this._lt,"OpenWhenSeverDay");
                }
            return _OpenWhenSeverDay;
        }
        set
        {
            if ((_mask0 & 1073741824) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 30);
            }
            _OpenWhenSeverDay = value;
        }
    }

    /// <summary>
    /// Owns bit 31, the sign bit of _mask0, which needs different constants from the properties
    /// before it.
    /// </summary>
    private Int32 _ExceptOpenServiceDay;
    public Int32 ExceptOpenServiceDay
    {
        get
        {
                // -2147483648 has only bit 31 set in two's complement, so this tests that bit
                // alone. 2^31 cannot be written as a positive Int32 literal.
                if ((_mask0 & -2147483648) == 0)
                {
                    // Adding Int32.MinValue sets bit 31, and it only runs while that bit is clear.
                    // _mask0 is then between 0 and Int32.MaxValue, so the sum stays in range. For
                    // example, 1073741824 + Int32.MinValue = -1073741824, which has bits 30 and 31
                    // set.
                    _mask0 += Int32.MinValue;
                    _ExceptOpenServiceDay = this.GetLuaTableValueTemplete<Int32>(this._lt,"ExceptOpenServiceDay");
                }
            return _ExceptOpenServiceDay;
        }
        set
        {
            if ((_mask0 & -2147483648) == 0)
            {
                // Same sign-bit update as the getter, so assigning ExceptOpenServiceDay before any
                // get also blocks the later table read.
                _mask0 += Int32.MinValue;
            }
            _ExceptOpenServiceDay = value;
        }
    }

    /// <summary>
    /// The first property past 32 columns, so it switches to _mask1 and restarts at bit 0. Its
    /// value, 1, does not collide with ID's mask because it is tested against a different field.
    /// </summary>
    private Int32 _beforeOpenServiceDay;
    public Int32 beforeOpenServiceDay
    {
        get
        {
                // Reads _mask1, not _mask0. A bit test on the wrong mask would make this getter
                // depend on whether ID had been read.
                if ((_mask1 & 1) == 0)
                {
                    _mask1 += (Int32)Math.Pow(2, 0);
                    _beforeOpenServiceDay = this.GetLuaTableValueTemplete<Int32>(this._lt,"beforeOpenServiceDay");
                }
            return _beforeOpenServiceDay;
        }
        set
        {
            if ((_mask1 & 1) == 0)
            {
                _mask1 += (Int32)Math.Pow(2, 0);
            }
            _beforeOpenServiceDay = value;
        }
    }

    /// <summary>
    /// A flat list, unlike the nested OpenDay, filled through the one-dimensional list reader.
    /// </summary>
    private List<Int32> _ExceptMergeServiceDay;
    public List<Int32> ExceptMergeServiceDay
    {
        get
        {
                if ((_mask1 & 2) == 0)
                {
                    _mask1 += (Int32)Math.Pow(2, 1);
                    // As with OpenDay, the same list instance is returned on every later get, so
                    // edits made by callers persist in the cache.
                    _ExceptMergeServiceDay = this.GetLuaTable1DListTemplete<Int32>(this._lt,"ExceptMergeServiceDay");
                }
            return _ExceptMergeServiceDay;
        }
        set
        {
            if ((_mask1 & 2) == 0)
            {
                _mask1 += (Int32)Math.Pow(2, 1);
            }
            _ExceptMergeServiceDay = value;
        }
    }

    /// <summary>
    /// MergeWhenSeverDay and BeforeMergeServiceDay take bits 2 and 3 of _mask1 and follow the same
    /// load-once rule as the open-service-day columns in _mask0.
    /// </summary>
    private Int32 _MergeWhenSeverDay;
    public Int32 MergeWhenSeverDay
    {
        get
        {
                if ((_mask1 & 4) == 0)
                {
                    _mask1 += (Int32)Math.Pow(2, 2);
                    _MergeWhenSeverDay = this.GetLuaTableValueTemplete<Int32>(this._lt,"MergeWhenSeverDay");
                }
            return _MergeWhenSeverDay;
        }
        set
        {
            if ((_mask1 & 4) == 0)
            {
                _mask1 += (Int32)Math.Pow(2, 2);
            }
            _MergeWhenSeverDay = value;
        }
    }

    private Int32 _BeforeMergeServiceDay;
    public Int32 BeforeMergeServiceDay
    {
        get
        {
                if ((_mask1 & 8) == 0)
                {
                    _mask1 += (Int32)Math.Pow(2, 3);
                    _BeforeMergeServiceDay = this.GetLuaTableValueTemplete<Int32>(this._lt,"BeforeMergeServiceDay");
                }
            return _BeforeMergeServiceDay;
        }
        set
        {
            if ((_mask1 & 8) == 0)
            {
                _mask1 += (Int32)Math.Pow(2, 3);
            }
            _BeforeMergeServiceDay = value;
        }
    }

    /// <summary>
    /// The last property, at bit 4 of _mask1. A column added after it would take bit 5, value 32,
    /// with the exponent 5 in its Math.Pow call.
    /// </summary>
    private Int32 _foretime;
    public Int32 foretime
    {
        get
        {
                if ((_mask1 & 16) == 0)
                {
                    _mask1 += (Int32)Math.Pow(2, 4);
                    _foretime = this.GetLuaTableValueTemplete<Int32>(this._lt,"foretime");
                }
            return _foretime;
        }
        set
        {
            if ((_mask1 & 16) == 0)
            {
                _mask1 += (Int32)Math.Pow(2, 4);
            }
            _foretime = value;
        }
    }
}
/// <summary>
/// Seven lazily read columns, ID through VipExtraTimes, at bits 0 to 6 of a single _mask0. Its mask
/// is separate from every other class's mask, so bit numbers restart at 0 here.
/// </summary>
public class ConfigDailyback : ConfigBase
{
    /// <summary>
    /// Only 7 of its 32 bits are used, so this class needs no second mask.
    /// </summary>
    private Int32 _mask0;

    public override Int32 ID
    {
        get
        {
                if ((_mask0 & 1) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 0);
                    // Reads the same "ID" key as the other classes, but from this object's own _lt
                    // and into its inherited _ID.
                    _ID = this.GetLuaTableValueTemplete<Int32>(this._lt,"ID");
                }
            return _ID;
        }
        set
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 0);
            }
            _ID = value;
        }
    }

    private Int32 _order;
    /// <summary>
    /// order is read as Int32 on first get. Any sorting by it is done by callers.
    /// </summary>
    public Int32 order
    {
        get
        {
                if ((_mask0 & 2) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 1);
                    _order = this.GetLuaTableValueTemplete<Int32>(this._lt,"order");
                }
            return _order;
        }
        set
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 1);
            }
            _order = value;
        }
    }

    private String _desc;
    /// <summary>
    /// The key here is "desc" in lower case. It is a different key from "Desc" in
    /// ConfigDailyactivites, because each class passes its own column names verbatim.
    /// </summary>
    public String desc
    {
        get
        {
                if ((_mask0 & 4) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 2);
                    _desc = GetLuaTableString(this._lt,"desc");
                }
            return _desc;
        }
        set
        {
            if ((_mask0 & 4) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 2);
            }
            _desc = value;
        }
    }

    private Int32 _BackTimes;
    public Int32 BackTimes
    {
        get
        {
                if ((_mask0 & 8) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 3);
                    // BackTimes uses bit 3, value 8. Reading it does not load Level or VipLevel,
                    // which have their own bits.
                    _BackTimes = this.GetLuaTableValueTemplete<Int32>(this._lt,"BackTimes");
                }
            return _BackTimes;
        }
        set
        {
            if ((_mask0 & 8) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 3);
            }
            _BackTimes = value;
        }
    }

    private Int32 _Level;
    public Int32 Level
    {
        get
        {
                if ((_mask0 & 16) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 4);
                    _Level = this.GetLuaTableValueTemplete<Int32>(this._lt,"Level");
                }
            return _Level;
        }
        set
        {
            if ((_mask0 & 16) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 4);
            }
            _Level = value;
        }
    }

    private Int32 _VipLevel;
    public Int32 VipLevel
    {
        get
        {
                if ((_mask0 & 32) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 5);
                    // Bit 5, value 32. Like the other Int32 columns it is 0 until it is read or
                    // assigned.
                    _VipLevel = this.GetLuaTableValueTemplete<Int32>(this._lt,"VipLevel");
                }
            return _VipLevel;
        }
        set
        {
            if ((_mask0 & 32) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 5);
            }
            _VipLevel = value;
        }
    }

    private String _VipExtraTimes;
    /// <summary>
    /// VipExtraTimes is an Int32-sounding name but is typed and read as a string. The raw text is
    /// returned and any splitting is left to callers.
    /// </summary>
    public String VipExtraTimes
    {
        get
        {
                if ((_mask0 & 64) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 6);
                    // Bit 6, value 64, the highest bit used in this class's _mask0.
                    _VipExtraTimes = GetLuaTableString(this._lt,"VipExtraTimes");
                }
            return _VipExtraTimes;
        }
        set
        {
            if ((_mask0 & 64) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 6);
            }
            _VipExtraTimes = value;
        }
    }
}
/// <summary>
/// Ten lazily read columns at bits 0 to 9 of one _mask0. The two currencies named in the property
/// names each have a parallel set of exp, item list and cost columns.
/// </summary>
public class ConfigDailybackreward : ConfigBase
{
    private Int32 _mask0;

    public override Int32 ID
    {
        get
        {
                if ((_mask0 & 1) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 0);
                    _ID = this.GetLuaTableValueTemplete<Int32>(this._lt,"ID");
                }
            return _ID;
        }
        set
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 0);
            }
            _ID = value;
        }
    }

    /// <summary>
    /// Plain Int32 column at bit 1. Nothing here looks it up in another table; it is only returned
    /// as read.
    /// </summary>
    private Int32 _DailyBackID;
    public Int32 DailyBackID
    {
        get
        {
                if ((_mask0 & 2) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 1);
                    _DailyBackID = this.GetLuaTableValueTemplete<Int32>(this._lt,"DailyBackID");
                }
            return _DailyBackID;
        }
        set
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 1);
            }
            _DailyBackID = value;
        }
    }

    private Int32 _MinPlayerLvl;
    /// <summary>
    /// MinPlayerLvl and MaxPlayerLvl occupy bits 2 and 3 and are loaded independently.
    /// </summary>
    public Int32 MinPlayerLvl
    {
        get
        {
                if ((_mask0 & 4) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 2);
                    _MinPlayerLvl = this.GetLuaTableValueTemplete<Int32>(this._lt,"MinPlayerLvl");
                }
            return _MinPlayerLvl;
        }
        set
        {
            if ((_mask0 & 4) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 2);
            }
            _MinPlayerLvl = value;
        }
    }

    private Int32 _MaxPlayerLvl;
    public Int32 MaxPlayerLvl
    {
        get
        {
                if ((_mask0 & 8) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 3);
                    _MaxPlayerLvl = this.GetLuaTableValueTemplete<Int32>(this._lt,"MaxPlayerLvl");
                }
            return _MaxPlayerLvl;
        }
        set
        {
            if ((_mask0 & 8) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 3);
            }
            _MaxPlayerLvl = value;
        }
    }

    /// <summary>
    /// A UInt64 value guarded by the same Int32 mask. The mask records only whether the field is
    /// loaded, so the value's width does not matter to it.
    /// </summary>
    private UInt64 _BangyuanExp;
    public UInt64 BangyuanExp
    {
        get
        {
                if ((_mask0 & 16) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 4);
                    // The type argument is UInt64, matching the field. Values too large for Int32
                    // can be held here, unlike the Int32 columns.
                    _BangyuanExp = this.GetLuaTableValueTemplete<UInt64>(this._lt,"BangyuanExp");
                }
            return _BangyuanExp;
        }
        set
        {
            if ((_mask0 & 16) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 4);
            }
            _BangyuanExp = value;
        }
    }

    private UInt64 _YinbiExp;
    public UInt64 YinbiExp
    {
        get
        {
                if ((_mask0 & 32) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 5);
                    // Bit 5, value 32, the UInt64 counterpart of BangyuanExp, read with the same
                    // type argument.
                    _YinbiExp = this.GetLuaTableValueTemplete<UInt64>(this._lt,"YinbiExp");
                }
            return _YinbiExp;
        }
        set
        {
            if ((_mask0 & 32) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 5);
            }
            _YinbiExp = value;
        }
    }

    private String _BangyuanItemList;
    /// <summary>
    /// Item lists are kept as raw strings, not parsed into lists as OpenDay is. The format of the
    /// string is not interpreted in this class.
    /// </summary>
    public String BangyuanItemList
    {
        get
        {
                if ((_mask0 & 64) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 6);
                    _BangyuanItemList = GetLuaTableString(this._lt,"BangyuanItemList");
                }
            return _BangyuanItemList;
        }
        set
        {
            if ((_mask0 & 64) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 6);
            }
            _BangyuanItemList = value;
        }
    }

    private String _YinbiItemList;
    public String YinbiItemList
    {
        get
        {
                if ((_mask0 & 128) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 7);
                    // Bit 7, value 128. The two item-list columns are loaded separately, so one
                    // can be cached while the other is still unread.
                    _YinbiItemList = GetLuaTableString(this._lt,"YinbiItemList");
                }
            return _YinbiItemList;
        }
        set
        {
            if ((_mask0 & 128) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 7);
            }
            _YinbiItemList = value;
        }
    }

    private String _YinbiCost;
    /// <summary>
    /// Costs are strings too. Numeric conversion, if any, happens in the code that reads YinbiCost.
    /// </summary>
    public String YinbiCost
    {
        get
        {
                if ((_mask0 & 256) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 8);
                    _YinbiCost = GetLuaTableString(this._lt,"YinbiCost");
                }
            return _YinbiCost;
        }
        set
        {
            if ((_mask0 & 256) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 8);
            }
            _YinbiCost = value;
        }
    }

    private String _BangyuanCost;
    public String BangyuanCost
    {
        get
        {
                if ((_mask0 & 512) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 9);
                    // Bit 9, value 512, the last bit in use in this class.
                    _BangyuanCost = GetLuaTableString(this._lt,"BangyuanCost");
                }
            return _BangyuanCost;
        }
        set
        {
            if ((_mask0 & 512) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 9);
            }
            _BangyuanCost = value;
        }
    }
}
/// <summary>
/// Three lazily read columns at bits 0 to 2 of _mask0, all string-valued except ID.
/// </summary>
public class ConfigDesertdungeon : ConfigBase
{
    private Int32 _mask0;

    public override Int32 ID
    {
        get
        {
                if ((_mask0 & 1) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 0);
                    _ID = this.GetLuaTableValueTemplete<Int32>(this._lt,"ID");
                }
            return _ID;
        }
        set
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 0);
            }
            _ID = value;
        }
    }

    private String _Monster;
    public String Monster
    {
        get
        {
                if ((_mask0 & 2) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 1);
                    // Monster is returned as the table's string. Nothing here resolves it to
                    // monster records.
                    _Monster = GetLuaTableString(this._lt,"Monster");
                }
            return _Monster;
        }
        set
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 1);
            }
            _Monster = value;
        }
    }

    private String _coordinate;
    /// <summary>
    /// Also kept as a raw string. Any splitting into coordinate numbers happens outside this class,
    /// and until the first get the field is null.
    /// </summary>
    public String coordinate
    {
        get
        {
                if ((_mask0 & 4) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 2);
                    // Bit 2, value 4, the highest bit this class uses.
                    _coordinate = GetLuaTableString(this._lt,"coordinate");
                }
            return _coordinate;
        }
        set
        {
            if ((_mask0 & 4) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 2);
            }
            _coordinate = value;
        }
    }
}
/// <summary>
/// Four lazily read Int32 columns at bits 0 to 3 of _mask0.
/// </summary>
public class ConfigDisassembleitem : ConfigBase
{
    private Int32 _mask0;

    public override Int32 ID
    {
        get
        {
                if ((_mask0 & 1) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 0);
                    _ID = this.GetLuaTableValueTemplete<Int32>(this._lt,"ID");
                }
            return _ID;
        }
        set
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 0);
            }
            _ID = value;
        }
    }

    private Int32 _Exp;
    public Int32 Exp
    {
        get
        {
                if ((_mask0 & 2) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 1);
                    // Exp is Int32 here, while the exp columns of ConfigDailybackreward are
                    // UInt64, so the two are not interchangeable without conversion.
                    _Exp = this.GetLuaTableValueTemplete<Int32>(this._lt,"Exp");
                }
            return _Exp;
        }
        set
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 1);
            }
            _Exp = value;
        }
    }

    private Int32 _Belong;
    public Int32 Belong
    {
        get
        {
                if ((_mask0 & 4) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 2);
                    // Bit 2, value 4. Its value is cached on first get, like the other columns.
                    _Belong = this.GetLuaTableValueTemplete<Int32>(this._lt,"Belong");
                }
            return _Belong;
        }
        set
        {
            if ((_mask0 & 4) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 2);
            }
            _Belong = value;
        }
    }

    private Int32 _AppearanceId;
    /// <summary>
    /// AppearanceId is the last column, at bit 3 (value 8). A new column would take bit 4, value
    /// 16.
    /// </summary>
    public Int32 AppearanceId
    {
        get
        {
                if ((_mask0 & 8) == 0)
                {
                    _mask0 += (Int32)Math.Pow(2, 3);
                    // Read with the Int32 reader on first get. An assignment made earlier stops
                    // this read from ever happening for the object.
                    _AppearanceId = this.GetLuaTableValueTemplete<Int32>(this._lt,"AppearanceId");
                }
            return _AppearanceId;
        }
        set
        {
            if ((_mask0 & 8) == 0)
            {
                _mask0 += (Int32)Math.Pow(2, 3);
            }
            _AppearanceId = value;
        }
    }
}
