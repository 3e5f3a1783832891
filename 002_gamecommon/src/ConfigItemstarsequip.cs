/*
 * Lazily reads one configuration record's fields from the inherited Lua table _lt, each on the
 * first get of its property. Each property pairs a backing field with one bit of _mask0. A getter
 * reads the key named after the property, caches the result and sets the bit. A setter sets the
 * same bit, so assigned values are never replaced by the table. No code here clears a bit, so each
 * field is read from the table at most once per object.
 */
using System.Collections.Generic;

/// <summary>
/// Override properties use backing fields inherited from ConfigItemBase. PartType, ExtendAttrNum,
/// BaseAttr, ExtendAttr, EquipScore, StarsExp and EquipBind keep private fields declared beside
/// them.
/// </summary>
public class ConfigItemstarsequip : ConfigItemBase
{
    /// <summary>
    /// Bits 0 to 25 flag the 26 properties in declaration order, from ID to ResModelId, leaving
    /// bits 26 to 31 free. Bit numbers are per class: here PartType is bit 1 and Quality bit 2.
    /// </summary>
    private int _mask0;
    public override int ID
    {
        get
        {
            // The bit is set before the lookup, so a thrown lookup is not retried and a null or
            // default result stays cached.
            if ((_mask0 & 1) == 0)
            {
                // Incrementing only sets bit 0 because the guard proved it clear. With the bit
                // already set, the carry would mark PartType as loaded.
                _mask0++;
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID"); ;
            }
            return _ID;
        }
set
        {
            if ((_mask0 & 1) == 0)
            {
                // Setting the bit on assignment stops a later get from replacing the assigned ID
                // with the table's value.
                _mask0++;
            }
            _ID = value;
        }
    }
    private int _PartType;
    public int PartType
    {
        get
        {
            // Shift binds tighter than &, so this tests (_mask0 >> 1) & 1, which is bit 1. Every
            // later property tests its own bit n the same way.
            if ((_mask0 >> 1 & 1) == 0)
            {
                // Adding 2 equals OR-ing in bit 1 under the guard. Reading ID then PartType leaves
                // _mask0 at 1 + 2 = 3.
                _mask0 += 2;
                _PartType = this.GetLuaTableValueTemplete<int>(_lt, "PartType"); ;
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
    public override byte Quality
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
                _Quality = this.GetLuaTableValueTemplete<byte>(_lt, "Quality"); ;
            }
            return _Quality;
        }
set
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
            }
            _Quality = value;
        }
    }
    private int _ExtendAttrNum;
    public int ExtendAttrNum
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
                // ExtendAttrNum is read as int through the generic value reader into its private
                // field.
                _ExtendAttrNum = this.GetLuaTableValueTemplete<int>(_lt, "ExtendAttrNum"); ;
            }
            return _ExtendAttrNum;
        }
set
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
            }
            _ExtendAttrNum = value;
        }
    }
    public override string ItemName
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
                // Strings go through GetLuaTableString, and whatever it returns, null included, is
                // cached once bit 4 is set.
                _ItemName = GetLuaTableString(_lt, "ItemName");
            }
            return _ItemName;
        }
set
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
            }
            _ItemName = value;
        }
    }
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
    private List<List<int>> _BaseAttr;
    public List<List<int>> BaseAttr
    {
        get
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0 += 64;
                // The 2D reader yields nested int lists. The stored reference is handed to every
                // caller, so mutating the returned lists changes later gets.
                _BaseAttr = this.GetLuaTable2DListTemplete<int>(_lt, "BaseAttr");
            }
            return _BaseAttr;
        }
set
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0 += 64;
            }
            _BaseAttr = value;
        }
    }
    private string _ExtendAttr;
    public string ExtendAttr
    {
        get
        {
            if ((_mask0 >> 7 & 1) == 0)
            {
                _mask0 += 128;
                _ExtendAttr = GetLuaTableString(_lt, "ExtendAttr");
            }
            return _ExtendAttr;
        }
set
        {
            if ((_mask0 >> 7 & 1) == 0)
            {
                _mask0 += 128;
            }
            _ExtendAttr = value;
        }
    }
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
    public override short UseLevel
    {
        get
        {
            if ((_mask0 >> 9 & 1) == 0)
            {
                _mask0 += 512;
                // UseLevel and Level are read as short to match their inherited fields.
                _UseLevel = this.GetLuaTableValueTemplete<short>(_lt, "UseLevel"); ;
            }
            return _UseLevel;
        }
set
        {
            if ((_mask0 >> 9 & 1) == 0)
            {
                _mask0 += 512;
            }
            _UseLevel = value;
        }
    }
    private int _EquipScore;
    public int EquipScore
    {
        get
        {
            if ((_mask0 >> 10 & 1) == 0)
            {
                _mask0 += 1024;
                _EquipScore = this.GetLuaTableValueTemplete<int>(_lt, "EquipScore"); ;
            }
            return _EquipScore;
        }
set
        {
            if ((_mask0 >> 10 & 1) == 0)
            {
                _mask0 += 1024;
            }
            _EquipScore = value;
        }
    }
    public override short Level
    {
        get
        {
            if ((_mask0 >> 11 & 1) == 0)
            {
                _mask0 += 2048;
                _Level = this.GetLuaTableValueTemplete<short>(_lt, "Level"); ;
            }
            return _Level;
        }
set
        {
            if ((_mask0 >> 11 & 1) == 0)
            {
                _mask0 += 2048;
            }
            _Level = value;
        }
    }
    private int _StarsExp;
    public int StarsExp
    {
        get
        {
            if ((_mask0 >> 12 & 1) == 0)
            {
                _mask0 += 4096;
                // StarsExp sits at bit 12, so the increment above is 1 << 12 = 4096.
                _StarsExp = this.GetLuaTableValueTemplete<int>(_lt, "StarsExp"); ;
            }
            return _StarsExp;
        }
set
        {
            if ((_mask0 >> 12 & 1) == 0)
            {
                _mask0 += 4096;
            }
            _StarsExp = value;
        }
    }
    public override int SellPrice
    {
        get
        {
            if ((_mask0 >> 13 & 1) == 0)
            {
                _mask0 += 8192;
                _SellPrice = this.GetLuaTableValueTemplete<int>(_lt, "SellPrice"); ;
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
    public override byte Type
    {
        get
        {
            if ((_mask0 >> 17 & 1) == 0)
            {
                _mask0 += 131072;
                // Type and SubType are read with byte as the type argument.
                _Type = this.GetLuaTableValueTemplete<byte>(_lt, "Type"); ;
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
    public override byte SubType
    {
        get
        {
            if ((_mask0 >> 18 & 1) == 0)
            {
                _mask0 += 262144;
                _SubType = this.GetLuaTableValueTemplete<byte>(_lt, "SubType"); ;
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
    public override int SortId
    {
        get
        {
            if ((_mask0 >> 19 & 1) == 0)
            {
                _mask0 += 524288;
                _SortId = this.GetLuaTableValueTemplete<int>(_lt, "SortId"); ;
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
    public override bool CanBatchUse
    {
        get
        {
            if ((_mask0 >> 20 & 1) == 0)
            {
                _mask0 += 1048576;
                // Boolean fields use the same generic reader with bool.
                _CanBatchUse = this.GetLuaTableValueTemplete<bool>(_lt, "CanBatchUse"); ;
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
    public override short IteratorNum
    {
        get
        {
            if ((_mask0 >> 21 & 1) == 0)
            {
                _mask0 += 2097152;
                _IteratorNum = this.GetLuaTableValueTemplete<short>(_lt, "IteratorNum"); ;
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
    private bool _EquipBind;
    public bool EquipBind
    {
        get
        {
            if ((_mask0 >> 22 & 1) == 0)
            {
                _mask0 += 4194304;
                _EquipBind = this.GetLuaTableValueTemplete<bool>(_lt, "EquipBind"); ;
            }
            return _EquipBind;
        }
set
        {
            if ((_mask0 >> 22 & 1) == 0)
            {
                _mask0 += 4194304;
            }
            _EquipBind = value;
        }
    }
    public override List<int> gainWays
    {
        get
        {
            if ((_mask0 >> 23 & 1) == 0)
            {
                _mask0 += 8388608;
                // The list goes into the inherited _gainWays, and later gets share the same
                // reference.
                _gainWays = this.GetLuaTable1DListTemplete<int>(_lt, "gainWays");
            }
            return _gainWays;
        }
set
        {
            if ((_mask0 >> 23 & 1) == 0)
            {
                _mask0 += 8388608;
            }
            _gainWays = value;
        }
    }
    public override float ScaleValue
    {
        get
        {
            if ((_mask0 >> 24 & 1) == 0)
            {
                _mask0 += 16777216;
                // ScaleValue is the only field read as float.
                _ScaleValue = this.GetLuaTableValueTemplete<float>(_lt, "ScaleValue"); ;
            }
            return _ScaleValue;
        }
set
        {
            if ((_mask0 >> 24 & 1) == 0)
            {
                _mask0 += 16777216;
            }
            _ScaleValue = value;
        }
    }
    public override int ResModelId
    {
        get
        {
            // ResModelId holds the highest bit used, bit 25, so the increment is 1 << 25 =
            // 33554432. With every property touched, _mask0 reaches 2^26 - 1 = 67108863 and never
            // turns negative.
            if ((_mask0 >> 25 & 1) == 0)
            {
                _mask0 += 33554432;
                _ResModelId = this.GetLuaTableValueTemplete<int>(_lt, "ResModelId"); ;
            }
            return _ResModelId;
        }
set
        {
            // As in the getter, the guard keeps the addition from carrying into bit 26.
            if ((_mask0 >> 25 & 1) == 0)
            {
                _mask0 += 33554432;
            }
            _ResModelId = value;
        }
    }
}
