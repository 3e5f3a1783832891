/*
 * Exposes one godmark config record as typed properties read lazily by key from _lt through the
 * inherited GetLuaTable helpers, using the same flag-and-cache pattern as the equipment record.
 * Bits 0 to 31 of _mask0 flag ID through ResModelId, and bit 0 of _mask1 flags Jump. A get reads
 * its key only while its bit is clear and then sets the bit. A set also sets the bit, so an
 * assigned value survives later gets. Nothing clears a bit, so each key is read at most once per
 * object.
 */
using System;
using System.Collections.Generic;
using Object = System.Object;

/// <summary>
/// Bit positions here differ from ConfigItemequip even for shared names (Quality is bit 4 here and
/// bit 5 there), so flag values cannot be compared across the two types.
/// </summary>
public class ConfigItemgodmark : ConfigItemBase
{
    /// <summary>
    /// The ID flag is bit 0 of _mask0. Example: on a fresh object, reading ID moves _mask0 from 0
    /// to 1. Reading Quality next tests (1 &gt;&gt; 4) &amp; 1 = 0, loads Quality and adds 16,
    /// giving 17.
    /// </summary>
    public override Int32 ID { get { if (0 == (_mask0 & 1)) { _mask0 += 1; _ID = GetLuaTableValueTemplete<Int32>(_lt, "ID"); } return _ID; } set { if (0 == (_mask0 & 1)) { _mask0 += 1; } _ID = value; } }
    /// <summary>
    /// One bit per property in declaration order. Adding a bit's value equals setting that bit only
    /// while the guard confirms the bit is clear.
    /// </summary>
    Int32 _mask0;
    /// <summary>
    /// Only bit 0 is used, by Jump.
    /// </summary>
    Int32 _mask1;
    /// <summary>
    /// Reading ItemName after assigning it returns the assigned string, because the setter already
    /// set bit 1 and the key is never read.
    /// </summary>
    public override String ItemName { get { if (0 == (_mask0 >> 1 & 1)) { _mask0 += 2; _ItemName = GetLuaTableString(_lt, "ItemName"); } return _ItemName; } set { if (0 == (_mask0 >> 1 & 1)) { _mask0 += 2; } _ItemName = value; } }
    private Int32 _GodMarkSuitId;
    public Int32 GodMarkSuitId { get { if (0 == (_mask0 >> 2 & 1)) { _mask0 += 4; _GodMarkSuitId = GetLuaTableValueTemplete<Int32>(_lt, "GodMarkSuitId"); } return _GodMarkSuitId; } set { if (0 == (_mask0 >> 2 & 1)) { _mask0 += 4; } _GodMarkSuitId = value; } }
    private Int32 _PartType;
    public Int32 PartType { get { if (0 == (_mask0 >> 3 & 1)) { _mask0 += 8; _PartType = GetLuaTableValueTemplete<Int32>(_lt, "PartType"); } return _PartType; } set { if (0 == (_mask0 >> 3 & 1)) { _mask0 += 8; } _PartType = value; } }
    public override Byte Quality { get { if (0 == (_mask0 >> 4 & 1)) { _mask0 += 16; _Quality = GetLuaTableValueTemplete<Byte>(_lt, "Quality"); } return _Quality; } set { if (0 == (_mask0 >> 4 & 1)) { _mask0 += 16; } _Quality = value; } }
    private Int32 _StarNum;
    public Int32 StarNum { get { if (0 == (_mask0 >> 5 & 1)) { _mask0 += 32; _StarNum = GetLuaTableValueTemplete<Int32>(_lt, "StarNum"); } return _StarNum; } set { if (0 == (_mask0 >> 5 & 1)) { _mask0 += 32; } _StarNum = value; } }
    public override Int32 Sex { get { if (0 == (_mask0 >> 6 & 1)) { _mask0 += 64; _Sex = GetLuaTableValueTemplete<Int32>(_lt, "Sex"); } return _Sex; } set { if (0 == (_mask0 >> 6 & 1)) { _mask0 += 64; } _Sex = value; } }
    public override Int32 Career { get { if (0 == (_mask0 >> 7 & 1)) { _mask0 += 128; _Career = GetLuaTableValueTemplete<Int32>(_lt, "Career"); } return _Career; } set { if (0 == (_mask0 >> 7 & 1)) { _mask0 += 128; } _Career = value; } }
    private List<List<Int32>> _BaseAttr;
    /// <summary>
    /// BaseAttr and GodEquipAttr are loaded as lists of integer lists, and each get after the first
    /// returns the same cached reference.
    /// </summary>
    public List<List<Int32>> BaseAttr { get { if (0 == (_mask0 >> 8 & 1)) { _mask0 += 256; _BaseAttr = GetLuaTable2DListTemplete<Int32>(_lt, "BaseAttr"); } return _BaseAttr; } set { if (0 == (_mask0 >> 8 & 1)) { _mask0 += 256; } _BaseAttr = value; } }
    private List<List<Int32>> _GodEquipAttr;
    public List<List<Int32>> GodEquipAttr { get { if (0 == (_mask0 >> 9 & 1)) { _mask0 += 512; _GodEquipAttr = GetLuaTable2DListTemplete<Int32>(_lt, "GodEquipAttr"); } return _GodEquipAttr; } set { if (0 == (_mask0 >> 9 & 1)) { _mask0 += 512; } _GodEquipAttr = value; } }
    public override String TypeName { get { if (0 == (_mask0 >> 10 & 1)) { _mask0 += 1024; _TypeName = GetLuaTableString(_lt, "TypeName"); } return _TypeName; } set { if (0 == (_mask0 >> 10 & 1)) { _mask0 += 1024; } _TypeName = value; } }
    public override Int16 UseLevel { get { if (0 == (_mask0 >> 11 & 1)) { _mask0 += 2048; _UseLevel = GetLuaTableValueTemplete<Int16>(_lt, "UseLevel"); } return _UseLevel; } set { if (0 == (_mask0 >> 11 & 1)) { _mask0 += 2048; } _UseLevel = value; } }
    private Int32 _EquipScore;
    public Int32 EquipScore { get { if (0 == (_mask0 >> 12 & 1)) { _mask0 += 4096; _EquipScore = GetLuaTableValueTemplete<Int32>(_lt, "EquipScore"); } return _EquipScore; } set { if (0 == (_mask0 >> 12 & 1)) { _mask0 += 4096; } _EquipScore = value; } }
    public override Int16 Level { get { if (0 == (_mask0 >> 13 & 1)) { _mask0 += 8192; _Level = GetLuaTableValueTemplete<Int16>(_lt, "Level"); } return _Level; } set { if (0 == (_mask0 >> 13 & 1)) { _mask0 += 8192; } _Level = value; } }
    private List<Int32> _Decompose;
    /// <summary>
    /// A flat integer list, read once by key and then served from _Decompose.
    /// </summary>
    public List<Int32> Decompose { get { if (0 == (_mask0 >> 14 & 1)) { _mask0 += 16384; _Decompose = GetLuaTable1DListTemplete<Int32>(_lt, "Decompose"); } return _Decompose; } set { if (0 == (_mask0 >> 14 & 1)) { _mask0 += 16384; } _Decompose = value; } }
    public override String Descript { get { if (0 == (_mask0 >> 15 & 1)) { _mask0 += 32768; _Descript = GetLuaTableString(_lt, "Descript"); } return _Descript; } set { if (0 == (_mask0 >> 15 & 1)) { _mask0 += 32768; } _Descript = value; } }
    public override String FragmentIcon { get { if (0 == (_mask0 >> 16 & 1)) { _mask0 += 65536; _FragmentIcon = GetLuaTableString(_lt, "FragmentIcon"); } return _FragmentIcon; } set { if (0 == (_mask0 >> 16 & 1)) { _mask0 += 65536; } _FragmentIcon = value; } }
    public override String Folder { get { if (0 == (_mask0 >> 17 & 1)) { _mask0 += 131072; _Folder = GetLuaTableString(_lt, "Folder"); } return _Folder; } set { if (0 == (_mask0 >> 17 & 1)) { _mask0 += 131072; } _Folder = value; } }
    public override String Icon { get { if (0 == (_mask0 >> 18 & 1)) { _mask0 += 262144; _Icon = GetLuaTableString(_lt, "Icon"); } return _Icon; } set { if (0 == (_mask0 >> 18 & 1)) { _mask0 += 262144; } _Icon = value; } }
    public override Byte Type { get { if (0 == (_mask0 >> 19 & 1)) { _mask0 += 524288; _Type = GetLuaTableValueTemplete<Byte>(_lt, "Type"); } return _Type; } set { if (0 == (_mask0 >> 19 & 1)) { _mask0 += 524288; } _Type = value; } }
    public override Byte SubType { get { if (0 == (_mask0 >> 20 & 1)) { _mask0 += 1048576; _SubType = GetLuaTableValueTemplete<Byte>(_lt, "SubType"); } return _SubType; } set { if (0 == (_mask0 >> 20 & 1)) { _mask0 += 1048576; } _SubType = value; } }
    public override Int32 SortId { get { if (0 == (_mask0 >> 21 & 1)) { _mask0 += 2097152; _SortId = GetLuaTableValueTemplete<Int32>(_lt, "SortId"); } return _SortId; } set { if (0 == (_mask0 >> 21 & 1)) { _mask0 += 2097152; } _SortId = value; } }
    public override Boolean CanBatchUse { get { if (0 == (_mask0 >> 22 & 1)) { _mask0 += 4194304; _CanBatchUse = GetLuaTableValueTemplete<Boolean>(_lt, "CanBatchUse"); } return _CanBatchUse; } set { if (0 == (_mask0 >> 22 & 1)) { _mask0 += 4194304; } _CanBatchUse = value; } }
    /// <summary>
    /// Requested as Int16, like UseLevel and Level.
    /// </summary>
    public override Int16 IteratorNum { get { if (0 == (_mask0 >> 23 & 1)) { _mask0 += 8388608; _IteratorNum = GetLuaTableValueTemplete<Int16>(_lt, "IteratorNum"); } return _IteratorNum; } set { if (0 == (_mask0 >> 23 & 1)) { _mask0 += 8388608; } _IteratorNum = value; } }
    public override String ExpiryDate { get { if (0 == (_mask0 >> 24 & 1)) { _mask0 += 16777216; _ExpiryDate = GetLuaTableString(_lt, "ExpiryDate"); } return _ExpiryDate; } set { if (0 == (_mask0 >> 24 & 1)) { _mask0 += 16777216; } _ExpiryDate = value; } }
    public override Boolean CanPutDep { get { if (0 == (_mask0 >> 25 & 1)) { _mask0 += 33554432; _CanPutDep = GetLuaTableValueTemplete<Boolean>(_lt, "CanPutDep"); } return _CanPutDep; } set { if (0 == (_mask0 >> 25 & 1)) { _mask0 += 33554432; } _CanPutDep = value; } }
    private Boolean _BuyBind;
    public Boolean BuyBind { get { if (0 == (_mask0 >> 26 & 1)) { _mask0 += 67108864; _BuyBind = GetLuaTableValueTemplete<Boolean>(_lt, "BuyBind"); } return _BuyBind; } set { if (0 == (_mask0 >> 26 & 1)) { _mask0 += 67108864; } _BuyBind = value; } }
    private Boolean _EquipBind;
    public Boolean EquipBind { get { if (0 == (_mask0 >> 27 & 1)) { _mask0 += 134217728; _EquipBind = GetLuaTableValueTemplete<Boolean>(_lt, "EquipBind"); } return _EquipBind; } set { if (0 == (_mask0 >> 27 & 1)) { _mask0 += 134217728; } _EquipBind = value; } }
    public override Boolean CanCompose { get { if (0 == (_mask0 >> 28 & 1)) { _mask0 += 268435456; _CanCompose = GetLuaTableValueTemplete<Boolean>(_lt, "CanCompose"); } return _CanCompose; } set { if (0 == (_mask0 >> 28 & 1)) { _mask0 += 268435456; } _CanCompose = value; } }
    public override List<Int32> gainWays { get { if (0 == (_mask0 >> 29 & 1)) { _mask0 += 536870912; _gainWays = GetLuaTable1DListTemplete<Int32>(_lt, "gainWays"); } return _gainWays; } set { if (0 == (_mask0 >> 29 & 1)) { _mask0 += 536870912; } _gainWays = value; } }
    /// <summary>
    /// The only Single field in this record.
    /// </summary>
    public override Single ScaleValue { get { if (0 == (_mask0 >> 30 & 1)) { _mask0 += 1073741824; _ScaleValue = GetLuaTableValueTemplete<Single>(_lt, "ScaleValue"); } return _ScaleValue; } set { if (0 == (_mask0 >> 30 & 1)) { _mask0 += 1073741824; } _ScaleValue = value; } }
    /// <summary>
    /// ResModelId takes the sign bit, whose value is -2147483648. While the bit is clear, _mask0 is
    /// non-negative, so the addition sets it without overflow. Afterwards, (_mask0 &gt;&gt; 31)
    /// &amp; 1 is 1, because the arithmetic shift gives -1.
    /// </summary>
    public override Int32 ResModelId { get { if (0 == (_mask0 >> 31 & 1)) { _mask0 += -2147483648; _ResModelId = GetLuaTableValueTemplete<Int32>(_lt, "ResModelId"); } return _ResModelId; } set { if (0 == (_mask0 >> 31 & 1)) { _mask0 += -2147483648; } _ResModelId = value; } }
    private List<String> _Jump;
    /// <summary>
    /// Jump is the only list of strings, requested with String as the element type. It uses _mask1
    /// because _mask0 is full, so any new property would take bit 1 (value 2) or higher.
    /// </summary>
    public List<String> Jump { get { if (0 == (_mask1 & 1)) { _mask1 += 1; _Jump = GetLuaTable1DListTemplete<String>(_lt, "Jump"); } return _Jump; } set { if (0 == (_mask1 & 1)) { _mask1 += 1; } _Jump = value; } }
}
