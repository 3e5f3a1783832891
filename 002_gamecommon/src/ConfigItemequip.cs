/*
 * Exposes one equipment config record as typed properties whose values are read lazily by key from
 * _lt through the inherited GetLuaTable helpers. Each property owns one bit across _mask0 and
 * _mask1. The first get reads the key, stores the result in a backing field and sets the bit, and
 * every later get returns the cached field without reading _lt again. A set also sets the bit, so
 * a later get never replaces an assigned value. Nothing clears a bit, so changes to _lt after a
 * property's first access are not seen by that property.
 */
using System;
using System.Collections.Generic;
using Object = System.Object;

/// <summary>
/// Properties marked override cache into backing fields declared by ConfigItemBase, and the rest
/// use private fields declared next to them. Each bit is tested on its own, so properties can be
/// read in any order.
/// </summary>
public class ConfigItemequip : ConfigItemBase
{
    /// <summary>
    /// Bit 0 of _mask0 flags ID. Adding the bit value with += sets the bit only because the guard
    /// first proves it is zero; without the guard the addition would carry into the next bit.
    /// Example: with _mask0 = 0, the first get loads ID and makes _mask0 = 1, and a second get sees
    /// bit 0 set and returns _ID directly.
    /// </summary>
    public override Int32 ID { get { if (0 == (_mask0 & 1)) { _mask0 += 1; _ID = GetLuaTableValueTemplete<Int32>(_lt, "ID"); } return _ID; } set { if (0 == (_mask0 & 1)) { _mask0 += 1; } _ID = value; } }
    /// <summary>
    /// Flags for bits 0 to 31, one per property in declaration order: ID is bit 0, Rank is bit 1,
    /// and so on up to BuyBind at bit 31. A clear bit means the backing field still holds its
    /// default and has never been read or assigned.
    /// </summary>
    Int32 _mask0;
    /// <summary>
    /// Continuation flags used once _mask0 is full; EquipBind through AudoDress use bits 0 to 7.
    /// </summary>
    Int32 _mask1;
    private Int32 _Rank;
    /// <summary>
    /// In C#, &gt;&gt; binds tighter than &amp;, so the test is (_mask0 &gt;&gt; 1) &amp; 1.
    /// Example: _mask0 = 5 means ID and PartType are loaded; (5 &gt;&gt; 1) &amp; 1 = 0, so Rank is
    /// read and _mask0 becomes 7.
    /// </summary>
    public Int32 Rank { get { if (0 == (_mask0 >> 1 & 1)) { _mask0 += 2; _Rank = GetLuaTableValueTemplete<Int32>(_lt, "Rank"); } return _Rank; } set { if (0 == (_mask0 >> 1 & 1)) { _mask0 += 2; } _Rank = value; } }
    private Int32 _PartType;
    public Int32 PartType { get { if (0 == (_mask0 >> 2 & 1)) { _mask0 += 4; _PartType = GetLuaTableValueTemplete<Int32>(_lt, "PartType"); } return _PartType; } set { if (0 == (_mask0 >> 2 & 1)) { _mask0 += 4; } _PartType = value; } }
    public override Int32 Sex { get { if (0 == (_mask0 >> 3 & 1)) { _mask0 += 8; _Sex = GetLuaTableValueTemplete<Int32>(_lt, "Sex"); } return _Sex; } set { if (0 == (_mask0 >> 3 & 1)) { _mask0 += 8; } _Sex = value; } }
    public override Int32 Career { get { if (0 == (_mask0 >> 4 & 1)) { _mask0 += 16; _Career = GetLuaTableValueTemplete<Int32>(_lt, "Career"); } return _Career; } set { if (0 == (_mask0 >> 4 & 1)) { _mask0 += 16; } _Career = value; } }
    /// <summary>
    /// Quality is requested from the helper as Byte rather than Int32. UseLevel, Level and
    /// IteratorNum are requested as Int16 in the same way.
    /// </summary>
    public override Byte Quality { get { if (0 == (_mask0 >> 5 & 1)) { _mask0 += 32; _Quality = GetLuaTableValueTemplete<Byte>(_lt, "Quality"); } return _Quality; } set { if (0 == (_mask0 >> 5 & 1)) { _mask0 += 32; } _Quality = value; } }
    private Int32 _ExtendAttrNum;
    public Int32 ExtendAttrNum { get { if (0 == (_mask0 >> 6 & 1)) { _mask0 += 64; _ExtendAttrNum = GetLuaTableValueTemplete<Int32>(_lt, "ExtendAttrNum"); } return _ExtendAttrNum; } set { if (0 == (_mask0 >> 6 & 1)) { _mask0 += 64; } _ExtendAttrNum = value; } }
    /// <summary>
    /// String fields go through GetLuaTableString instead of the generic value helper. Whatever it
    /// returns is cached, and the key is not read again.
    /// </summary>
    public override String ItemName { get { if (0 == (_mask0 >> 7 & 1)) { _mask0 += 128; _ItemName = GetLuaTableString(_lt, "ItemName"); } return _ItemName; } set { if (0 == (_mask0 >> 7 & 1)) { _mask0 += 128; } _ItemName = value; } }
    public override String Icon { get { if (0 == (_mask0 >> 8 & 1)) { _mask0 += 256; _Icon = GetLuaTableString(_lt, "Icon"); } return _Icon; } set { if (0 == (_mask0 >> 8 & 1)) { _mask0 += 256; } _Icon = value; } }
    private List<List<Int32>> _BaseAttr;
    /// <summary>
    /// Loaded as a list of integer lists. After the first get, every get returns the same cached
    /// list reference, so a change a caller makes to it is seen by later readers of this object.
    /// </summary>
    public List<List<Int32>> BaseAttr { get { if (0 == (_mask0 >> 9 & 1)) { _mask0 += 512; _BaseAttr = GetLuaTable2DListTemplete<Int32>(_lt, "BaseAttr"); } return _BaseAttr; } set { if (0 == (_mask0 >> 9 & 1)) { _mask0 += 512; } _BaseAttr = value; } }
    private String _ExtendAttr;
    public String ExtendAttr { get { if (0 == (_mask0 >> 10 & 1)) { _mask0 += 1024; _ExtendAttr = GetLuaTableString(_lt, "ExtendAttr"); } return _ExtendAttr; } set { if (0 == (_mask0 >> 10 & 1)) { _mask0 += 1024; } _ExtendAttr = value; } }
    public override String TypeName { get { if (0 == (_mask0 >> 11 & 1)) { _mask0 += 2048; _TypeName = GetLuaTableString(_lt, "TypeName"); } return _TypeName; } set { if (0 == (_mask0 >> 11 & 1)) { _mask0 += 2048; } _TypeName = value; } }
    public override Int16 UseLevel { get { if (0 == (_mask0 >> 12 & 1)) { _mask0 += 4096; _UseLevel = GetLuaTableValueTemplete<Int16>(_lt, "UseLevel"); } return _UseLevel; } set { if (0 == (_mask0 >> 12 & 1)) { _mask0 += 4096; } _UseLevel = value; } }
    private Int32 _EquipScore;
    public Int32 EquipScore { get { if (0 == (_mask0 >> 13 & 1)) { _mask0 += 8192; _EquipScore = GetLuaTableValueTemplete<Int32>(_lt, "EquipScore"); } return _EquipScore; } set { if (0 == (_mask0 >> 13 & 1)) { _mask0 += 8192; } _EquipScore = value; } }
    private List<Int32> _EquipSuitMakeId;
    /// <summary>
    /// A one-dimensional integer list, cached the same way as BaseAttr; PerfectAttr and gainWays
    /// follow the same pattern.
    /// </summary>
    public List<Int32> EquipSuitMakeId { get { if (0 == (_mask0 >> 14 & 1)) { _mask0 += 16384; _EquipSuitMakeId = GetLuaTable1DListTemplete<Int32>(_lt, "EquipSuitMakeId"); } return _EquipSuitMakeId; } set { if (0 == (_mask0 >> 14 & 1)) { _mask0 += 16384; } _EquipSuitMakeId = value; } }
    private List<Int32> _PerfectAttr;
    public List<Int32> PerfectAttr { get { if (0 == (_mask0 >> 15 & 1)) { _mask0 += 32768; _PerfectAttr = GetLuaTable1DListTemplete<Int32>(_lt, "PerfectAttr"); } return _PerfectAttr; } set { if (0 == (_mask0 >> 15 & 1)) { _mask0 += 32768; } _PerfectAttr = value; } }
    private List<List<Int32>> _GodEquipAttr;
    public List<List<Int32>> GodEquipAttr { get { if (0 == (_mask0 >> 16 & 1)) { _mask0 += 65536; _GodEquipAttr = GetLuaTable2DListTemplete<Int32>(_lt, "GodEquipAttr"); } return _GodEquipAttr; } set { if (0 == (_mask0 >> 16 & 1)) { _mask0 += 65536; } _GodEquipAttr = value; } }
    public override Int16 Level { get { if (0 == (_mask0 >> 17 & 1)) { _mask0 += 131072; _Level = GetLuaTableValueTemplete<Int16>(_lt, "Level"); } return _Level; } set { if (0 == (_mask0 >> 17 & 1)) { _mask0 += 131072; } _Level = value; } }
    private Int32 _HousePrice;
    public Int32 HousePrice { get { if (0 == (_mask0 >> 18 & 1)) { _mask0 += 262144; _HousePrice = GetLuaTableValueTemplete<Int32>(_lt, "HousePrice"); } return _HousePrice; } set { if (0 == (_mask0 >> 18 & 1)) { _mask0 += 262144; } _HousePrice = value; } }
    public override Int32 PetExp { get { if (0 == (_mask0 >> 19 & 1)) { _mask0 += 524288; _PetExp = GetLuaTableValueTemplete<Int32>(_lt, "PetExp"); } return _PetExp; } set { if (0 == (_mask0 >> 19 & 1)) { _mask0 += 524288; } _PetExp = value; } }
    public override Int32 SellPrice { get { if (0 == (_mask0 >> 20 & 1)) { _mask0 += 1048576; _SellPrice = GetLuaTableValueTemplete<Int32>(_lt, "SellPrice"); } return _SellPrice; } set { if (0 == (_mask0 >> 20 & 1)) { _mask0 += 1048576; } _SellPrice = value; } }
    public override String Descript { get { if (0 == (_mask0 >> 21 & 1)) { _mask0 += 2097152; _Descript = GetLuaTableString(_lt, "Descript"); } return _Descript; } set { if (0 == (_mask0 >> 21 & 1)) { _mask0 += 2097152; } _Descript = value; } }
    public override String FragmentIcon { get { if (0 == (_mask0 >> 22 & 1)) { _mask0 += 4194304; _FragmentIcon = GetLuaTableString(_lt, "FragmentIcon"); } return _FragmentIcon; } set { if (0 == (_mask0 >> 22 & 1)) { _mask0 += 4194304; } _FragmentIcon = value; } }
    public override String Folder { get { if (0 == (_mask0 >> 23 & 1)) { _mask0 += 8388608; _Folder = GetLuaTableString(_lt, "Folder"); } return _Folder; } set { if (0 == (_mask0 >> 23 & 1)) { _mask0 += 8388608; } _Folder = value; } }
    public override Byte Type { get { if (0 == (_mask0 >> 24 & 1)) { _mask0 += 16777216; _Type = GetLuaTableValueTemplete<Byte>(_lt, "Type"); } return _Type; } set { if (0 == (_mask0 >> 24 & 1)) { _mask0 += 16777216; } _Type = value; } }
    public override Byte SubType { get { if (0 == (_mask0 >> 25 & 1)) { _mask0 += 33554432; _SubType = GetLuaTableValueTemplete<Byte>(_lt, "SubType"); } return _SubType; } set { if (0 == (_mask0 >> 25 & 1)) { _mask0 += 33554432; } _SubType = value; } }
    public override Int32 SortId { get { if (0 == (_mask0 >> 26 & 1)) { _mask0 += 67108864; _SortId = GetLuaTableValueTemplete<Int32>(_lt, "SortId"); } return _SortId; } set { if (0 == (_mask0 >> 26 & 1)) { _mask0 += 67108864; } _SortId = value; } }
    /// <summary>
    /// A default false and a loaded false look the same, which is why the bit, not the field value,
    /// decides whether the key is read.
    /// </summary>
    public override Boolean CanBatchUse { get { if (0 == (_mask0 >> 27 & 1)) { _mask0 += 134217728; _CanBatchUse = GetLuaTableValueTemplete<Boolean>(_lt, "CanBatchUse"); } return _CanBatchUse; } set { if (0 == (_mask0 >> 27 & 1)) { _mask0 += 134217728; } _CanBatchUse = value; } }
    public override Int16 IteratorNum { get { if (0 == (_mask0 >> 28 & 1)) { _mask0 += 268435456; _IteratorNum = GetLuaTableValueTemplete<Int16>(_lt, "IteratorNum"); } return _IteratorNum; } set { if (0 == (_mask0 >> 28 & 1)) { _mask0 += 268435456; } _IteratorNum = value; } }
    public override String ExpiryDate { get { if (0 == (_mask0 >> 29 & 1)) { _mask0 += 536870912; _ExpiryDate = GetLuaTableString(_lt, "ExpiryDate"); } return _ExpiryDate; } set { if (0 == (_mask0 >> 29 & 1)) { _mask0 += 536870912; } _ExpiryDate = value; } }
    public override Boolean CanPutDep { get { if (0 == (_mask0 >> 30 & 1)) { _mask0 += 1073741824; _CanPutDep = GetLuaTableValueTemplete<Boolean>(_lt, "CanPutDep"); } return _CanPutDep; } set { if (0 == (_mask0 >> 30 & 1)) { _mask0 += 1073741824; } _CanPutDep = value; } }
    private Boolean _BuyBind;
    /// <summary>
    /// Bit 31 is the sign bit, so its value is added as -2147483648. While the bit is clear, _mask0
    /// is non-negative, and adding int.MinValue sets exactly that bit without overflow. The test
    /// still works on a negative mask, because the arithmetic shift yields -1 and -1 &amp; 1 is 1.
    /// </summary>
    public Boolean BuyBind { get { if (0 == (_mask0 >> 31 & 1)) { _mask0 += -2147483648; _BuyBind = GetLuaTableValueTemplete<Boolean>(_lt, "BuyBind"); } return _BuyBind; } set { if (0 == (_mask0 >> 31 & 1)) { _mask0 += -2147483648; } _BuyBind = value; } }
    private Boolean _EquipBind;
    /// <summary>
    /// First property flagged in _mask1, at bit 0, because all 32 bits of _mask0 are taken.
    /// </summary>
    public Boolean EquipBind { get { if (0 == (_mask1 & 1)) { _mask1 += 1; _EquipBind = GetLuaTableValueTemplete<Boolean>(_lt, "EquipBind"); } return _EquipBind; } set { if (0 == (_mask1 & 1)) { _mask1 += 1; } _EquipBind = value; } }
    public override Boolean CanCompose { get { if (0 == (_mask1 >> 1 & 1)) { _mask1 += 2; _CanCompose = GetLuaTableValueTemplete<Boolean>(_lt, "CanCompose"); } return _CanCompose; } set { if (0 == (_mask1 >> 1 & 1)) { _mask1 += 2; } _CanCompose = value; } }
    public override List<Int32> gainWays { get { if (0 == (_mask1 >> 2 & 1)) { _mask1 += 4; _gainWays = GetLuaTable1DListTemplete<Int32>(_lt, "gainWays"); } return _gainWays; } set { if (0 == (_mask1 >> 2 & 1)) { _mask1 += 4; } _gainWays = value; } }
    public override Int32 ProductID { get { if (0 == (_mask1 >> 3 & 1)) { _mask1 += 8; _ProductID = GetLuaTableValueTemplete<Int32>(_lt, "ProductID"); } return _ProductID; } set { if (0 == (_mask1 >> 3 & 1)) { _mask1 += 8; } _ProductID = value; } }
    /// <summary>
    /// Requested as Single; this is the only floating-point field in the record.
    /// </summary>
    public override Single ScaleValue { get { if (0 == (_mask1 >> 4 & 1)) { _mask1 += 16; _ScaleValue = GetLuaTableValueTemplete<Single>(_lt, "ScaleValue"); } return _ScaleValue; } set { if (0 == (_mask1 >> 4 & 1)) { _mask1 += 16; } _ScaleValue = value; } }
    public override Int32 ResModelId { get { if (0 == (_mask1 >> 5 & 1)) { _mask1 += 32; _ResModelId = GetLuaTableValueTemplete<Int32>(_lt, "ResModelId"); } return _ResModelId; } set { if (0 == (_mask1 >> 5 & 1)) { _mask1 += 32; } _ResModelId = value; } }
    public override Int32 petItemType { get { if (0 == (_mask1 >> 6 & 1)) { _mask1 += 64; _petItemType = GetLuaTableValueTemplete<Int32>(_lt, "petItemType"); } return _petItemType; } set { if (0 == (_mask1 >> 6 & 1)) { _mask1 += 64; } _petItemType = value; } }
    private Boolean _AudoDress;
    /// <summary>
    /// AudoDress holds bit 7 of _mask1, value 128. A new property would take bit 8, value 256. If
    /// two properties shared a bit, the first read of either would stop the other from ever
    /// loading.
    /// </summary>
    public Boolean AudoDress { get { if (0 == (_mask1 >> 7 & 1)) { _mask1 += 128; _AudoDress = GetLuaTableValueTemplete<Boolean>(_lt, "AudoDress"); } return _AudoDress; } set { if (0 == (_mask1 >> 7 & 1)) { _mask1 += 128; } _AudoDress = value; } }
}
