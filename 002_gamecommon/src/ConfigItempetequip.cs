/*
 * Lazily reads one configuration record's fields from a Lua table held in the inherited _lt,
 * parsing each field only the first time its property is read. Every property pairs a backing
 * field with one bit of _mask0: the getter reads the key named after the property, stores the
 * result and sets the bit, and later gets return the stored value. Setters also set the bit, so an
 * assigned value wins over the table from then on. Nothing in this class clears a bit, so each
 * field is read from the table at most once per object.
 */
using System.Collections.Generic;

/// <summary>
/// Properties marked override store into backing fields inherited from ConfigItemBase (_ID,
/// _Quality and the like). Properties without override keep private backing fields declared next to
/// them. All 32 properties share the single flag word _mask0.
/// </summary>
public class ConfigItempetequip : ConfigItemBase
{
    /// <summary>
    /// Bit n flags the nth property in declaration order, from ID at bit 0 to Jump at bit 31. A set
    /// bit means the backing field is final, whether loaded or assigned. All 32 bits of the int are
    /// taken, so one more lazily loaded property here would need a further mask field.
    /// </summary>
    private int _mask0;
    public override int ID
    {
        get
        {
            // The bit is raised before the lookup runs. If the lookup throws, later gets return
            // the field's default without retrying. A null or default result is cached the same
            // way.
            if ((_mask0 & 1) == 0)
            {
                // Incrementing only equals setting bit 0 because the guard proved bit 0 clear.
                // Incrementing with bit 0 already set would carry into bit 1 and mark Quality as
                // loaded.
                _mask0++;
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID"); ;
            }
            return _ID;
        }
set
        {
            // Marking the bit here keeps a later get from overwriting the assignment with the
            // table value. For example, setting ID = 5 on a fresh object makes _mask0 equal 1, and
            // the getter then returns 5 without touching _lt.
            if ((_mask0 & 1) == 0)
            {
                _mask0++;
            }
            _ID = value;
        }
    }
    private int _mask1;
    public override byte Quality
    {
        get
        {
            // Shift binds tighter than &, so this is (_mask0 >> 1) & 1 and tests bit 1. Every
            // property below uses the same pattern, with its own shift amount n.
            if ((_mask0 >> 1 & 1) == 0)
            {
                // Under the guard, adding 2 is the same as OR-ing in bit 1. After ID and Quality
                // have both been read, _mask0 is 1 + 2 = 3.
                _mask0 += 2;
                _Quality = this.GetLuaTableValueTemplete<byte>(_lt, "Quality"); ;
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
    private int _PartType;
    public int PartType
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
                // PartType has no override, so it fills the private _PartType declared just above
                // rather than an inherited field.
                _PartType = this.GetLuaTableValueTemplete<int>(_lt, "PartType"); ;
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
    public override string ItemName
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
                // String fields go through GetLuaTableString instead of the generic value reader.
                // Whatever it returns, null included, stays cached once bit 3 is set.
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
    private List<List<int>> _BaseAttr;
    public List<List<int>> BaseAttr
    {
        get
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0 += 32;
                // The 2D reader yields a list of int lists. The getter hands out the stored
                // reference, so a caller that mutates the returned lists changes what every later
                // get returns.
                _BaseAttr = this.GetLuaTable2DListTemplete<int>(_lt, "BaseAttr");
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
    private string _ExtendAttr;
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
    private List<int> _DressCondition;
    public List<int> DressCondition
    {
        get
        {
            if ((_mask0 >> 8 & 1) == 0)
            {
                _mask0 += 256;
                // As with BaseAttr, the stored list reference is shared with every caller after
                // the first read.
                _DressCondition = this.GetLuaTable1DListTemplete<int>(_lt, "DressCondition");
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
    private int _EquipScore;
    public int EquipScore
    {
        get
        {
            if ((_mask0 >> 9 & 1) == 0)
            {
                _mask0 += 512;
                _EquipScore = this.GetLuaTableValueTemplete<int>(_lt, "EquipScore"); ;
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
    public override int SellPrice
    {
        get
        {
            if ((_mask0 >> 10 & 1) == 0)
            {
                _mask0 += 1024;
                _SellPrice = this.GetLuaTableValueTemplete<int>(_lt, "SellPrice"); ;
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
    public override string Descript
    {
        get
        {
            if ((_mask0 >> 11 & 1) == 0)
            {
                _mask0 += 2048;
                // Reading Icon and Descript on a fresh object leaves _mask0 at 16 + 2048 = 2064.
                // Bits for fields never read stay clear.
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
    public override byte Type
    {
        get
        {
            if ((_mask0 >> 14 & 1) == 0)
            {
                _mask0 += 16384;
                // The value reader takes the target type as its type argument, so Type, SubType
                // and Quality come back as byte while most numeric fields use int.
                _Type = this.GetLuaTableValueTemplete<byte>(_lt, "Type"); ;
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
    public override byte SubType
    {
        get
        {
            if ((_mask0 >> 15 & 1) == 0)
            {
                _mask0 += 32768;
                _SubType = this.GetLuaTableValueTemplete<byte>(_lt, "SubType"); ;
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
    public override int SortId
    {
        get
        {
            if ((_mask0 >> 16 & 1) == 0)
            {
                // Each increment constant is 1 << n for the shift n tested above it. Here 1 << 16
                // = 65536.
                _mask0 += 65536;
                _SortId = this.GetLuaTableValueTemplete<int>(_lt, "SortId"); ;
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
    public override short Level
    {
        get
        {
            if ((_mask0 >> 17 & 1) == 0)
            {
                _mask0 += 131072;
                // Level and UseLevel are read as short, matching their inherited field types.
                _Level = this.GetLuaTableValueTemplete<short>(_lt, "Level"); ;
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
    public override short UseLevel
    {
        get
        {
            if ((_mask0 >> 18 & 1) == 0)
            {
                _mask0 += 262144;
                _UseLevel = this.GetLuaTableValueTemplete<short>(_lt, "UseLevel"); ;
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
    public override int Sex
    {
        get
        {
            if ((_mask0 >> 19 & 1) == 0)
            {
                _mask0 += 524288;
                _Sex = this.GetLuaTableValueTemplete<int>(_lt, "Sex"); ;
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
    public override int Career
    {
        get
        {
            if ((_mask0 >> 20 & 1) == 0)
            {
                _mask0 += 1048576;
                _Career = this.GetLuaTableValueTemplete<int>(_lt, "Career"); ;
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
    public override bool CanBatchUse
    {
        get
        {
            if ((_mask0 >> 21 & 1) == 0)
            {
                _mask0 += 2097152;
                // Boolean fields use the same generic reader with bool as the type argument.
                _CanBatchUse = this.GetLuaTableValueTemplete<bool>(_lt, "CanBatchUse"); ;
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
    public override short IteratorNum
    {
        get
        {
            if ((_mask0 >> 22 & 1) == 0)
            {
                _mask0 += 4194304;
                _IteratorNum = this.GetLuaTableValueTemplete<short>(_lt, "IteratorNum"); ;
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
    public override string ExpiryDate
    {
        get
        {
            if ((_mask0 >> 23 & 1) == 0)
            {
                _mask0 += 8388608;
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
    public override bool CanPutDep
    {
        get
        {
            if ((_mask0 >> 24 & 1) == 0)
            {
                _mask0 += 16777216;
                _CanPutDep = this.GetLuaTableValueTemplete<bool>(_lt, "CanPutDep"); ;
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
    private bool _BuyBind;
    public bool BuyBind
    {
        get
        {
            if ((_mask0 >> 25 & 1) == 0)
            {
                _mask0 += 33554432;
                // BuyBind and EquipBind own private fields, since neither overrides a base member.
                _BuyBind = this.GetLuaTableValueTemplete<bool>(_lt, "BuyBind"); ;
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
    private bool _EquipBind;
    public bool EquipBind
    {
        get
        {
            if ((_mask0 >> 26 & 1) == 0)
            {
                _mask0 += 67108864;
                _EquipBind = this.GetLuaTableValueTemplete<bool>(_lt, "EquipBind"); ;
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
    public override List<int> gainWays
    {
        get
        {
            if ((_mask0 >> 27 & 1) == 0)
            {
                _mask0 += 134217728;
                // gainWays overrides a base property, so its list lands in the inherited _gainWays
                // field.
                _gainWays = this.GetLuaTable1DListTemplete<int>(_lt, "gainWays");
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
    public override float ScaleValue
    {
        get
        {
            if ((_mask0 >> 28 & 1) == 0)
            {
                _mask0 += 268435456;
                // ScaleValue is the only field read as float.
                _ScaleValue = this.GetLuaTableValueTemplete<float>(_lt, "ScaleValue"); ;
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
    public override int ResModelId
    {
        get
        {
            if ((_mask0 >> 29 & 1) == 0)
            {
                _mask0 += 536870912;
                _ResModelId = this.GetLuaTableValueTemplete<int>(_lt, "ResModelId"); ;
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
    public override bool CanCompose
    {
        get
        {
            if ((_mask0 >> 30 & 1) == 0)
            {
                _mask0 += 1073741824;
                _CanCompose = this.GetLuaTableValueTemplete<bool>(_lt, "CanCompose"); ;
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
    private List<string> _Jump;
    public List<string> Jump
    {
        get
        {
            // Once bit 31 is set, _mask0 is negative. The arithmetic shift by 31 then yields -1,
            // and & 1 still gives 1, so the test also works on the sign bit.
            if ((_mask0 >> 31 & 1) == 0)
            {
                // 0x80000000 does not fit in an int, so the unchecked cast gives int.MinValue.
                // With bit 31 clear, _mask0 lies between 0 and int.MaxValue, so adding
                // int.MinValue cannot overflow and only sets the sign bit. For example, 3 becomes
                // -2147483645.
                _mask0 += unchecked((int)0x80000000);
                _Jump = this.GetLuaTable1DListTemplete<string>(_lt, "Jump");
            }
            return _Jump;
        }
set
        {
            if ((_mask0 >> 31 & 1) == 0)
            {
                // The same sign-bit addition as the getter, guarded by the same clear-bit test.
                _mask0 += unchecked((int)0x80000000);
            }
            _Jump = value;
        }
    }
}
