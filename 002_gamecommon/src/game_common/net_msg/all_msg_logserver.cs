/*
 * Converts four log-record messages to and from the protobuf wire format by hand. In each class
 * the public fields hold the values, Read fills them by switching on incoming field numbers, and
 * Write emits them one by one while skipping any field that still holds its default. Each
 * constructor stamps a fixed MsgId on the instance. Read passes that same MsgId to LuaProtoUtility
 * when it meets a field number the class does not declare, and those values are collected into a
 * Lua table stored in extend. For every field, the ProtoMember number, the DefaultValue attribute,
 * the case label in Read and the skip condition in Write are written out separately, so adding or
 * renumbering a field means changing all four together.
 */
using XLua;
namespace game_common.net_msg {
#region tbllog_equip_info
/// <summary>
/// Equipment log record with 24 numbered wire fields. The ProtoContract and ProtoMember attributes
/// describe the same layout that Read and Write below encode by hand.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"tbllog_equip_info")]
public class tbllog_equip_info : ProtoBuf.Net.Msg {
    /// <summary>
    /// Only MsgId is set here, and Read later hands it to the Lua helpers for unknown fields. Every
    /// other field takes its initializer, so stone_hole_num starts at 2 and the rest start at zero
    /// or the empty string.
    /// </summary>
    public tbllog_equip_info() {
        MsgId = 2638087196;
    }

    /// <summary>
    /// TwosComplement selects the plain varint encoding. Read takes this field with ReadUInt32, and
    /// Write omits it when it is 0, which matches the DefaultValue attribute.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id = default(uint);

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint role_id = default(uint);

    /// <summary>
    /// String fields default to the empty string, and Write leaves one out only when it equals "".
    /// On a fresh reader, an empty value and an absent field therefore produce the same result.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string platform = "";

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"account_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string account_name = "";

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"role_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string role_name = "";

    /// <summary>
    /// Signed int fields go out as plain varints, not zigzag. Under the protobuf encoding, a
    /// negative value such as -1 is sign-extended to ten bytes on the wire, while 0 is omitted
    /// entirely.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int item_id = default(int);

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"change_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int change_type = default(int);

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"material", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string material = "";

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int quality = default(int);

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"baseattr", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string baseattr = "";

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"extendattr", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string extendattr = "";

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int score = default(int);

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int skill_id = default(int);

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"skill_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int skill_level = default(int);

    /// <summary>
    /// Despite its name, has_verify is an int rather than a bool, so any integer value is kept.
    /// Only 0 is skipped by Write.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"has_verify", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int has_verify = default(int);

    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"maker_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string maker_name = "";

    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"stoneinfo", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string stoneinfo = "";

    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"exskilllist", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string exskilllist = "";

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"hole_durable_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int hole_durable_value = default(int);

    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"level_data", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int level_data = default(int);

    /// <summary>
    /// This is the only field in this record whose default is not zero: the initializer,
    /// DefaultValue and Write's skip test all use 2. For example, a value of 2 is never sent, and a
    /// fresh reader keeps its own initializer of 2. A value of 0 is written out explicitly as field
    /// 21. Changing this default means changing all three places together.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"stone_hole_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(2)]
    public int stone_hole_num = 2;

    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int happend_time = default(int);

    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int log_time = default(int);

    /// <summary>
    /// Holds values for field numbers that Read does not recognize. It has no ProtoMember
    /// attribute, stays null until such a field arrives, and is reset to null at the start of every
    /// Read. Write never emits its contents.
    /// </summary>
    public XLua.LuaTable extend;

    /// <summary>
    /// Declared after extend but numbered 24. Only the number determines the field on the wire, not
    /// its position in the class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"device", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string device = "";

    /// <summary>
    /// Consumes field headers until ReadFieldHeader returns zero or less, dispatching on each field
    /// number. Fields may arrive in any order, and a repeated number overwrites the earlier value.
    /// Only extend is reset here, so if an instance is reused, any declared field missing from the
    /// input keeps its previous value.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader) {
        // Clearing extend first keeps a table built by an earlier Read from being carried into
        // this message's result.
        extend = null;
        var num = 0;
        // The header's field number is assigned inside the condition, so the switch dispatches on
        // exactly the number just read.
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                // Each case uses the read method that matches the declared type: ReadUInt32 for
                // uint, ReadInt32 for int and ReadString for string. A mismatch would decode the
                // value with the wrong width or sign.
                this.id = reader.ReadUInt32();
                break;
                case 2:
                this.role_id = reader.ReadUInt32();
                break;
                case 3:
                this.platform = reader.ReadString();
                break;
                case 4:
                this.account_name = reader.ReadString();
                break;
                case 5:
                this.role_name = reader.ReadString();
                break;
                case 6:
                this.item_id = reader.ReadInt32();
                break;
                case 7:
                this.change_type = reader.ReadInt32();
                break;
                case 8:
                this.material = reader.ReadString();
                break;
                case 9:
                this.quality = reader.ReadInt32();
                break;
                case 10:
                this.baseattr = reader.ReadString();
                break;
                case 11:
                this.extendattr = reader.ReadString();
                break;
                case 12:
                this.score = reader.ReadInt32();
                break;
                case 13:
                this.skill_id = reader.ReadInt32();
                break;
                case 14:
                this.skill_level = reader.ReadInt32();
                break;
                case 15:
                this.has_verify = reader.ReadInt32();
                break;
                case 16:
                this.maker_name = reader.ReadString();
                break;
                case 17:
                this.stoneinfo = reader.ReadString();
                break;
                case 18:
                this.exskilllist = reader.ReadString();
                break;
                case 19:
                this.hole_durable_value = reader.ReadInt32();
                break;
                case 20:
                this.level_data = reader.ReadInt32();
                break;
                case 21:
                // Overwrites the initializer of 2 only when field 21 is actually present in the
                // input.
                this.stone_hole_num = reader.ReadInt32();
                break;
                case 22:
                this.happend_time = reader.ReadInt32();
                break;
                case 23:
                this.log_time = reader.ReadInt32();
                break;
                case 24:
                this.device = reader.ReadString();
                break;
                default:
                    // An unrecognized field number lands here. The Lua table is created only on
                    // the first such field, so a message containing only known fields never
                    // creates an extension table.
                    var lua = LuaManager.Instance.LuaEnv;
                    if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId); }
                    // The loop's next step reads another header, so this call must consume the
                    // unknown field's payload. It receives the field number and MsgId, which
                    // identify where the value belongs.
                    LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, num);
                break;
            }
        }
    }

    /// <summary>
    /// Emits the fields in ascending number order, each as a header followed by its value, and
    /// skips any field equal to its default. A message holding only defaults therefore writes no
    /// bytes. Integer fields use the Variant wire type and strings use the String
    /// (length-delimited) type.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer) {
        // Example: id = 5 writes the tag (1 << 3) | 0 = 0x08 followed by the single varint byte
        // 0x05, while id = 0 writes nothing.
        if (this.id != default(uint)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(this.id, writer);
        }

        if (this.role_id != default(uint)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(this.role_id, writer);
        }

        // Strings are compared by value against "". For example, platform = "abc" writes the tag
        // (3 << 3) | 2 = 0x1A, then the length 3, then the three characters.
        if (this.platform != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(this.platform, writer);
        }

        if (this.account_name != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(this.account_name, writer);
        }

        if (this.role_name != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(this.role_name, writer);
        }

        // Zero is skipped here just as for the unsigned fields, so a caller cannot send an
        // explicit 0 for item_id.
        if (this.item_id != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(this.item_id, writer);
        }

        if (this.change_type != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(this.change_type, writer);
        }

        if (this.material != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(this.material, writer);
        }

        if (this.quality != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(this.quality, writer);
        }

        if (this.baseattr != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(this.baseattr, writer);
        }

        if (this.extendattr != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(this.extendattr, writer);
        }

        if (this.score != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(this.score, writer);
        }

        if (this.skill_id != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(this.skill_id, writer);
        }

        if (this.skill_level != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(this.skill_level, writer);
        }

        if (this.has_verify != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(this.has_verify, writer);
        }

        if (this.maker_name != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(this.maker_name, writer);
        }

        if (this.stoneinfo != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(this.stoneinfo, writer);
        }

        if (this.exskilllist != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(this.exskilllist, writer);
        }

        if (this.hole_durable_value != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(this.hole_durable_value, writer);
        }

        if (this.level_data != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(this.level_data, writer);
        }

        // Compares against 2 rather than 0 to match this field's non-zero default.
        if (this.stone_hole_num != 2) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(this.stone_hole_num, writer);
        }

        if (this.happend_time != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(this.happend_time, writer);
        }

        if (this.log_time != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(this.log_time, writer);
        }

        // Field 24's tag is (24 << 3) | 2 = 194, which is above 127, so the tag varint takes two
        // bytes: 0xC2 0x01.
        if (this.device != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(this.device, writer);
        }
    }
}
#endregion

#region tbllog_combat_log
/// <summary>
/// Combat log record with 11 wire fields, following the same Read and Write pattern as the
/// equipment record. pre_combat, last_combat and mod_id are unsigned, while the two time fields are
/// signed.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"tbllog_combat_log")]
public class tbllog_combat_log : ProtoBuf.Net.Msg {
    /// <summary>
    /// Sets only this type's MsgId. All fields start at zero or the empty string, so a record with
    /// nothing assigned writes no bytes.
    /// </summary>
    public tbllog_combat_log() {
        MsgId = 775756959;
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id = default(uint);

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint role_id = default(uint);

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string platform = "";

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"account_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string account_name = "";

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"role_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string role_name = "";

    /// <summary>
    /// Unsigned field: Read uses ReadUInt32 and Write uses WriteUInt32, so values up to 4294967295
    /// round-trip, and 0 is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"pre_combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pre_combat = default(uint);

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"last_combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint last_combat = default(uint);

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"mod_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mod_id = default(uint);

    /// <summary>
    /// Signed, unlike the combat fields above, so it must stay paired with ReadInt32 and
    /// WriteInt32.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int happend_time = default(int);

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int log_time = default(int);

    /// <summary>
    /// Extension table for unknown field numbers, with the same lifecycle as in the equipment
    /// record. It is nulled on every Read and never written.
    /// </summary>
    public XLua.LuaTable extend;

    /// <summary>
    /// Numbered 11 even though it is declared after extend. The wire order in Write follows the
    /// number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"mod_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string mod_name = "";

    /// <summary>
    /// Handles field numbers 1 to 11. Any other number goes into the Lua extension table under this
    /// type's MsgId, and only extend is cleared before reading.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader) {
        extend = null;
        var num = 0;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                this.id = reader.ReadUInt32();
                break;
                case 2:
                this.role_id = reader.ReadUInt32();
                break;
                case 3:
                this.platform = reader.ReadString();
                break;
                case 4:
                this.account_name = reader.ReadString();
                break;
                case 5:
                this.role_name = reader.ReadString();
                break;
                case 6:
                this.pre_combat = reader.ReadUInt32();
                break;
                case 7:
                this.last_combat = reader.ReadUInt32();
                break;
                case 8:
                this.mod_id = reader.ReadUInt32();
                break;
                case 9:
                this.happend_time = reader.ReadInt32();
                break;
                case 10:
                this.log_time = reader.ReadInt32();
                break;
                case 11:
                this.mod_name = reader.ReadString();
                break;
                default:
                    var lua = LuaManager.Instance.LuaEnv;
                    if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId); }
                    LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, num);
                break;
            }
        }
    }

    /// <summary>
    /// Writes fields 1 to 11 in ascending order, leaving out zero integers and empty strings. Field
    /// 11, mod_name, is written last.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer) {
        if (this.id != default(uint)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(this.id, writer);
        }

        if (this.role_id != default(uint)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(this.role_id, writer);
        }

        if (this.platform != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(this.platform, writer);
        }

        if (this.account_name != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(this.account_name, writer);
        }

        if (this.role_name != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(this.role_name, writer);
        }

        // A combat value of 0 is left off the wire, so the reader sees its own default of 0.
        if (this.pre_combat != default(uint)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(this.pre_combat, writer);
        }

        if (this.last_combat != default(uint)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(this.last_combat, writer);
        }

        if (this.mod_id != default(uint)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(this.mod_id, writer);
        }

        if (this.happend_time != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(this.happend_time, writer);
        }

        if (this.log_time != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(this.log_time, writer);
        }

        if (this.mod_name != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(this.mod_name, writer);
        }
    }
}
#endregion

#region tbllog_world_boss_drop_log
/// <summary>
/// Drop log record with eight fields and no strings. Every field uses the Variant wire type, and
/// all fields except log_time are unsigned.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"tbllog_world_boss_drop_log")]
public class tbllog_world_boss_drop_log : ProtoBuf.Net.Msg {
    public tbllog_world_boss_drop_log() {
        // Sets only MsgId. Every field starts at 0.
        MsgId = 1245491228;
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id = default(uint);

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint role_id = default(uint);

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"treasure_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint treasure_id = default(uint);

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"drop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint drop_id = default(uint);

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint times = default(uint);

    /// <summary>
    /// A result of 0 cannot be told apart from an absent field, because Write omits it and a fresh
    /// instance already holds 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint result = default(uint);

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int log_time = default(int);

    /// <summary>
    /// Numbered 8 and read with ReadUInt32 into a uint. The methods used in Read and Write must
    /// match this declared type.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"player_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint player_times = default(uint);

    public XLua.LuaTable extend;

    /// <summary>
    /// Reads fields 1 to 8. Higher or unexpected numbers go to the Lua extension table keyed by
    /// this type's MsgId.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader) {
        extend = null;
        var num = 0;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                this.id = reader.ReadUInt32();
                break;
                case 2:
                this.role_id = reader.ReadUInt32();
                break;
                case 3:
                this.treasure_id = reader.ReadUInt32();
                break;
                case 4:
                this.drop_id = reader.ReadUInt32();
                break;
                case 5:
                this.times = reader.ReadUInt32();
                break;
                case 6:
                this.result = reader.ReadUInt32();
                break;
                case 7:
                this.log_time = reader.ReadInt32();
                break;
                case 8:
                this.player_times = reader.ReadUInt32();
                break;
                default:
                    var lua = LuaManager.Instance.LuaEnv;
                    if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId); }
                    LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, num);
                break;
            }
        }
    }

    /// <summary>
    /// Each present field costs one tag byte plus its varint. For example, times = 300 writes 0x28,
    /// which is (5 &lt;&lt; 3) | 0, followed by the two bytes 0xAC 0x02.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer) {
        if (this.id != default(uint)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(this.id, writer);
        }

        if (this.role_id != default(uint)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(this.role_id, writer);
        }

        if (this.treasure_id != default(uint)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(this.treasure_id, writer);
        }

        if (this.drop_id != default(uint)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(this.drop_id, writer);
        }

        if (this.times != default(uint)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(this.times, writer);
        }

        if (this.result != default(uint)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(this.result, writer);
        }

        // log_time is the only signed field in this record, so it uses WriteInt32 where the others
        // use WriteUInt32.
        if (this.log_time != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(this.log_time, writer);
        }

        if (this.player_times != default(uint)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(this.player_times, writer);
        }
    }
}
#endregion

#region tbllog_player_change_uid
/// <summary>
/// Five-field record that holds two string uid fields next to the numeric id, role_id and log_time.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"tbllog_player_change_uid")]
public class tbllog_player_change_uid : ProtoBuf.Net.Msg {
    public tbllog_player_change_uid() {
        // Sets only MsgId. Both uid strings start empty.
        MsgId = 877111085;
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id = default(uint);

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint role_id = default(uint);

    /// <summary>
    /// Written only when non-empty. The spelling orginuid appears in both the C# name and the wire
    /// name.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"orginuid", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string orginuid = "";

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"destuid", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string destuid = "";

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int log_time = default(int);

    public XLua.LuaTable extend;

    /// <summary>
    /// Reads fields 1 to 5 and sends any other number to the extension table. A reused instance
    /// keeps any uid string that does not appear in the new input.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader) {
        extend = null;
        var num = 0;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                this.id = reader.ReadUInt32();
                break;
                case 2:
                this.role_id = reader.ReadUInt32();
                break;
                case 3:
                this.orginuid = reader.ReadString();
                break;
                case 4:
                this.destuid = reader.ReadString();
                break;
                case 5:
                this.log_time = reader.ReadInt32();
                break;
                default:
                    var lua = LuaManager.Instance.LuaEnv;
                    if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId); }
                    LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, num);
                break;
            }
        }
    }

    /// <summary>
    /// Writes at most five fields in ascending order. Both uid strings use the String wire type, so
    /// each is written as a length prefix followed by its characters.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer) {
        if (this.id != default(uint)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(this.id, writer);
        }

        if (this.role_id != default(uint)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(this.role_id, writer);
        }

        if (this.orginuid != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(this.orginuid, writer);
        }

        if (this.destuid != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(this.destuid, writer);
        }

        if (this.log_time != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(this.log_time, writer);
        }
    }
}
#endregion

/// <summary>
/// Calls MsgFactory.RegCreator for three message types: MobileInfo, MsgLoginLogRequest and
/// MsgLogEventRequest. Each call passes the type as a generic argument and a literal numeric id.
/// </summary>
public class LogMsg_register {
    /// <summary>
    /// Static and stateless. The three calls run in the order written, and each id stays paired
    /// only with the type argument on its own line.
    /// </summary>
    public static void Register() {
        MsgFactory.RegCreator<MobileInfo>(2992390169);
        MsgFactory.RegCreator<MsgLoginLogRequest>(4292847465);
        MsgFactory.RegCreator<MsgLogEventRequest>(2698386959);
    }
}
}
