/*
 * Defines three protobuf messages about skill use, each a ProtoBuf.Net.Msg with its own
 * hand-written Read and Write that mirror the ProtoMember attributes on its fields. Each
 * constructor fixes MsgId, and Read passes that id to LuaProtoUtility whenever it meets a field
 * number it has no case for. Write goes through the fields in ascending field number and skips any
 * value still at its C# default, so zeros and null points never reach the wire. Read loops over
 * field headers until the reader reports none, stores known fields, and decodes nested Point3
 * values between paired start and end sub-item calls. The classes share no state with each other;
 * the only shared dependency is the Lua environment reached through LuaManager.Instance, which
 * Read touches only for unknown fields.
 */
using System;
using UnityEngine;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;
namespace game_common
{
	namespace net_msg
    {
        /// <summary>
        ///  请求使用技能
        /// </summary>
        [System.Serializable, ProtoContract(Name = @"MsgRequestUseSkill")]
        public class MsgRequestUseSkill : ProtoBuf.Net.Msg
        {
            /// <summary>
            /// Every instance gets the same MsgId here, and Read hands that id to LuaProtoUtility
            /// together with each unknown field number, so the id decides which Lua table those
            /// fields are read against.
            /// </summary>
            public MsgRequestUseSkill()
            {
                MsgId = 2139944099u;
            }
            public override void Read(ProtoBuf.ProtoReader reader)
            {
                // Only extend is reset at the start of a decode; every named field keeps its
                // previous value when the new input lacks it, so decoding into a reused instance
                // mixes old and new data.
                extend = null;
                int fieldId = 0;
                // ReadFieldHeader yields the next field number, and the loop ends once it returns
                // 0, meaning no more fields are available at this level.
                while ((fieldId = reader.ReadFieldHeader()) > 0)
                {
                    switch (fieldId)
                    {
                        // Any field number without a case, such as 9 or anything above 18, falls
                        // here and is not dropped: its value goes through
                        // LuaProtoUtility.ReadFieldItem into the extend table, keyed by MsgId and
                        // the field number.
                        default:
                            LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                            // The table is built only for the first unknown field of a decode and
                            // reused for later ones, so extend stays null when every field in the
                            // input has a case.
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(
                                    luaenv.L,
                                    luaenv.translator,
                                    MsgId
                                );
                            }
                            LuaProtoUtility.ReadFieldItem(
                                luaenv.L,
                                reader,
                                luaenv.translator,
                                extend,
                                MsgId,
                                fieldId
                            );
                            break;
                        // Worked example: the bytes 0x08 0xAC 0x02 are header 0x08 (field 1,
                        // varint) followed by the varint for 300, so cast_eid becomes 300.
                        case 1:
                            this.cast_eid = reader.ReadUInt32();
                            break;
                        case 2:
                            // ReadInt32 decodes a varint as a signed 32-bit value, so a negative
                            // etype arrives as the standard ten-byte two's complement varint
                            // rather than a zigzag value.
                            this.cast_etype = reader.ReadInt32();
                            break;
                        case 3:
                            this.target_eid = reader.ReadUInt32();
                            break;
                        case 4:
                            this.target_etype = reader.ReadInt32();
                            break;
                        case 5:
                            this.skill_id = reader.ReadInt32();
                            break;
                        case 6:
                            this.sub_skill_id = reader.ReadInt32();
                            break;
                        case 7:
                            this.time = reader.ReadInt32();
                            break;
                        case 8:
                            // StartSubItem reads the length prefix of the nested point and limits
                            // the reader to it, so pos.Read stops at the end of the point;
                            // EndSubItem with the same token must follow to restore the outer
                            // limit before the loop reads the next header.
                            ProtoBuf.SubItemToken subToken_pos = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // An existing Point3 is reused rather than replaced, so what happens
                            // to coordinates already in it is left to Point3.Read; a fresh message
                            // allocates the point the first time field 8 appears.
                            if (pos == null)
                            {
                                pos = new Point3();
                            }
                            pos.Read(reader);
                            ProtoBuf.ProtoReader.EndSubItem(subToken_pos, reader);
                            break;
                        case 10:
                            // Field 10 follows the same sub-item pattern; field 9 has no case in
                            // this class and is routed to the Lua table.
                            ProtoBuf.SubItemToken subToken_caster_pos = ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (caster_pos == null)
                            {
                                caster_pos = new Point3();
                            }
                            caster_pos.Read(reader);
                            ProtoBuf.ProtoReader.EndSubItem(subToken_caster_pos, reader);
                            break;
                        case 11:
                            ProtoBuf.SubItemToken subToken_skill_move_pos = ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (skill_move_pos == null)
                            {
                                skill_move_pos = new Point3();
                            }
                            skill_move_pos.Read(reader);
                            ProtoBuf.ProtoReader.EndSubItem(subToken_skill_move_pos, reader);
                            break;
                        case 12:
                            // casting_id is an unsigned varint, so values up to 4294967295 decode
                            // without sign issues.
                            this.casting_id = reader.ReadUInt32();
                            break;
                        case 13:
                            this.lock_type = reader.ReadInt32();
                            break;
                        case 14:
                            // Fields 14 and 15 are fixed 32-bit floats: header 0x75 for field 14
                            // (14 << 3 | 5) is followed by exactly four bytes, not a varint.
                            this.xinfo = reader.ReadSingle();
                            break;
                        case 15:
                            this.yinfo = reader.ReadSingle();
                            break;
                        case 16:
                            // Field 16 needs a two-byte header, 0x80 0x01, because 16 << 3 is 128,
                            // which no longer fits in one varint byte.
                            this.is_carom = reader.ReadUInt32();
                            break;
                        case 17:
                            // verify_value and config_verify_value are stored exactly as read;
                            // this method compares them with nothing.
                            this.verify_value = reader.ReadInt32();
                            break;
                        case 18:
                            this.config_verify_value = reader.ReadInt32();
                            break;
                    }
                }
            }

            /// <summary>
            /// The output depends only on which fields differ from their defaults: an instance with
            /// every field at zero or null writes no bytes at all, and decoding those bytes into a
            /// fresh instance gives the same defaults back.
            /// </summary>
            public override void Write(ProtoBuf.ProtoWriter writer)
            {
                // Example: cast_eid 0 is skipped entirely, while cast_eid 5 produces the two bytes
                // 0x08 0x05.
                if (cast_eid != default(uint))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteUInt32(cast_eid, writer);
                }
                // Negative ints still pass the default check and are written as ten-byte varints,
                // since WireType.Variant here carries plain two's complement.
                if (cast_etype != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(cast_etype, writer);
                }
                if (target_eid != default(uint))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteUInt32(target_eid, writer);
                }
                if (target_etype != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(target_etype, writer);
                }
                if (skill_id != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(skill_id, writer);
                }
                if (sub_skill_id != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(sub_skill_id, writer);
                }
                if (time != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(time, writer);
                }
                // Nested points use WireType.String, the length-delimited wire type; the header
                // for field 8 is 0x42 (8 << 3 | 2), and StartSubItem, pos.Write and EndSubItem
                // must stay paired in this order so the length prefix matches the body.
                if (pos != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                    ProtoBuf.SubItemToken token_pos = ProtoBuf.ProtoWriter.StartSubItem(pos, writer);
                    pos.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token_pos, writer);
                }
                // Numbering jumps from 8 to 10, so this method never emits field 9.
                if (caster_pos != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                    ProtoBuf.SubItemToken token_caster_pos = ProtoBuf.ProtoWriter.StartSubItem(caster_pos, writer);
                    caster_pos.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token_caster_pos, writer);
                }
                if (skill_move_pos != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                    ProtoBuf.SubItemToken token_skill_move_pos = ProtoBuf.ProtoWriter.StartSubItem(skill_move_pos, writer);
                    skill_move_pos.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token_skill_move_pos, writer);
                }
                // casting_id is written after the three points because fields go out in ascending
                // number, matching the order of the cases in Read.
                if (casting_id != default(uint))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteUInt32(casting_id, writer);
                }
                if (lock_type != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(lock_type, writer);
                }
                // A float equals its default only at 0 and -0, so both are omitted; NaN and any
                // other value is written as four fixed bytes after header 0x75.
                if (xinfo != default(float))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(14, WireType.Fixed32, writer);
                    ProtoBuf.ProtoWriter.WriteSingle(xinfo, writer);
                }
                if (yinfo != default(float))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(15, WireType.Fixed32, writer);
                    ProtoBuf.ProtoWriter.WriteSingle(yinfo, writer);
                }
                // Any nonzero is_carom is written, so 1 and 2 both appear on the wire; the header
                // is the two bytes 0x80 0x01.
                if (is_carom != default(uint))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteUInt32(is_carom, writer);
                }
                if (verify_value != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(verify_value, writer);
                }
                // Field 18 also needs a two-byte header, 0x90 0x01, since 18 << 3 is 144.
                if (config_verify_value != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(config_verify_value, writer);
                }
            }

            /// <summary>
            /// Set only by Read: null after a decode whose fields all had cases, otherwise the
            /// table created for the first unknown field and filled with every unknown field of
            /// that decode.
            /// </summary>
            public LuaTable extend;

            /// <summary>
            /// The number and DataFormat on each ProtoMember repeat what Read and Write hard-code;
            /// changing the attribute, the read case or the write header without the other two
            /// leaves the message described in ways that disagree.
            /// </summary>
            [ProtoMember(1, IsRequired = false, Name = @"cast_eid", DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(uint))]
            public uint cast_eid;

            [System.ComponentModel.DefaultValue(default(int))]
            [ProtoMember(2, IsRequired = false, Name = @"cast_etype", DataFormat = DataFormat.TwosComplement)]
            public int cast_etype;

            [ProtoMember(3, IsRequired = false, Name = @"target_eid", DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(uint))]
            public uint target_eid;

            [System.ComponentModel.DefaultValue(default(int))]
            [ProtoMember(4, IsRequired = false, Name = @"target_etype", DataFormat = DataFormat.TwosComplement)]
            public int target_etype;

            [ProtoMember(5, IsRequired = false, Name = @"skill_id", DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int skill_id;

            [ProtoMember(6, IsRequired = false, Name = @"sub_skill_id", DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int sub_skill_id;

            [ProtoMember(7, IsRequired = false, Name = @"time", DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int time;

            /// <summary>
            /// Point fields use null, not a zero point, to mean absent: Write omits a null point,
            /// and Read allocates one only when the field appears.
            /// </summary>
            [ProtoMember(8, IsRequired = false, Name = @"pos", DataFormat = DataFormat.Default)]
            [System.ComponentModel.DefaultValue(null)]
            public Point3 pos;

            [ProtoMember(10, IsRequired = false, Name = @"caster_pos", DataFormat = DataFormat.Default)]
            [System.ComponentModel.DefaultValue(null)]
            public Point3 caster_pos;

            [ProtoMember(11, IsRequired = false, Name = @"skill_move_pos", DataFormat = DataFormat.Default)]
            [System.ComponentModel.DefaultValue(null)]
            public Point3 skill_move_pos;

            [ProtoMember(12, IsRequired = false, Name = @"casting_id", DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(uint))]
            public uint casting_id;

            [ProtoMember(13, IsRequired = false, Name = @"lock_type", DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int lock_type;

            /// <summary>
            /// FixedSize here corresponds to WireType.Fixed32 in Write and ReadSingle in Read.
            /// </summary>
            [System.ComponentModel.DefaultValue(default(float))]
            [ProtoMember(14, IsRequired = false, Name = @"xinfo", DataFormat = DataFormat.FixedSize)]
            public float xinfo;

            [ProtoMember(15, IsRequired = false, Name = @"yinfo", DataFormat = DataFormat.FixedSize)]
            [System.ComponentModel.DefaultValue(default(float))]
            public float yinfo;

            /// <summary>
            /// Declared unsigned, so the varint is read with ReadUInt32 and written with
            /// WriteUInt32, and a nonzero value never becomes negative on the way through.
            /// </summary>
            [ProtoMember(16, IsRequired = false, Name = @"is_carom", DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(uint))]
            public uint is_carom;

            [ProtoMember(17, IsRequired = false, Name = @"verify_value", DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int verify_value;

            [ProtoMember(18, IsRequired = false, Name = @"config_verify_value", DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int config_verify_value;

        }

		/// 
		/// 广播使用技能
		///
        [System.Serializable, ProtoContract(Name = @"MsgBroadCastUseSkill")]
        public class MsgBroadCastUseSkill : ProtoBuf.Net.Msg
        {
            /// <summary>
            /// This class has its own MsgId, so its unknown fields are handed to LuaProtoUtility
            /// under a different id than the request's.
            /// </summary>
            public MsgBroadCastUseSkill()
            {
                MsgId = 421797613u;
            }
            public override void Read(ProtoBuf.ProtoReader reader)
            {
                // If Read throws partway through, the named fields already assigned keep their new
                // values and extend may hold a partly filled table.
                extend = null;
                int fieldId = 0;
                while ((fieldId = reader.ReadFieldHeader()) > 0)
                {
                    switch (fieldId)
                    {
                        // Cases cover 1 to 13, 15 and 16, so field 14 and any number above 16 end
                        // up in the Lua table.
                        default:
                            LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(
                                    luaenv.L,
                                    luaenv.translator,
                                    MsgId
                                );
                            }
                            LuaProtoUtility.ReadFieldItem(
                                luaenv.L,
                                reader,
                                luaenv.translator,
                                extend,
                                MsgId,
                                fieldId
                            );
                            break;
                        // The numbering differs from MsgRequestUseSkill: skill_id is field 1 here
                        // but field 5 there, so decoding one class's bytes as the other would put
                        // values into the wrong fields.
                        case 1:
                            this.skill_id = reader.ReadInt32();
                            break;
                        case 2:
                            this.sub_skill_id = reader.ReadInt32();
                            break;
                        case 3:
                            this.cast_eid = reader.ReadUInt32();
                            break;
                        case 4:
                            this.cast_etype = reader.ReadInt32();
                            break;
                        case 5:
                            this.target_eid = reader.ReadUInt32();
                            break;
                        case 6:
                            this.target_etype = reader.ReadInt32();
                            break;
                        case 7:
                            // Field 7 is length-delimited with header 0x3A (7 << 3 | 2); the
                            // sub-item calls bound pos.Read to that length.
                            ProtoBuf.SubItemToken subToken_pos = ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (pos == null)
                            {
                                pos = new Point3();
                            }
                            pos.Read(reader);
                            ProtoBuf.ProtoReader.EndSubItem(subToken_pos, reader);
                            break;
                        case 8:
                            // casting_id sits between the nested points at field 8, so its case
                            // and its write step both come between pos and caster_pos.
                            this.casting_id = reader.ReadUInt32();
                            break;
                        case 9:
                            ProtoBuf.SubItemToken subToken_caster_pos = ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (caster_pos == null)
                            {
                                caster_pos = new Point3();
                            }
                            caster_pos.Read(reader);
                            ProtoBuf.ProtoReader.EndSubItem(subToken_caster_pos, reader);
                            break;
                        case 10:
                            ProtoBuf.SubItemToken subToken_skill_move_pos = ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (skill_move_pos == null)
                            {
                                skill_move_pos = new Point3();
                            }
                            skill_move_pos.Read(reader);
                            ProtoBuf.ProtoReader.EndSubItem(subToken_skill_move_pos, reader);
                            break;
                        case 11:
                            this.lock_type = reader.ReadInt32();
                            break;
                        case 12:
                            // Fields 12 and 13 carry fixed 32-bit floats, read as exactly four
                            // bytes each.
                            this.xinfo = reader.ReadSingle();
                            break;
                        case 13:
                            this.yinfo = reader.ReadSingle();
                            break;
                        case 15:
                            // confirmid appears only in this broadcast; its header is the single
                            // byte 0x78 (15 << 3 | 0).
                            this.confirmid = reader.ReadUInt32();
                            break;
                        case 16:
                            this.is_carom = reader.ReadUInt32();
                            break;
                    }
                }
            }

            /// <summary>
            /// Same skip-default rule as the request, with fields written in ascending number from
            /// 1 to 16, so confirmid goes out before is_carom and no field 14 is ever produced.
            /// </summary>
            public override void Write(ProtoBuf.ProtoWriter writer)
            {
                if (skill_id != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(skill_id, writer);
                }
                if (sub_skill_id != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(sub_skill_id, writer);
                }
                if (cast_eid != default(uint))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteUInt32(cast_eid, writer);
                }
                if (cast_etype != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(cast_etype, writer);
                }
                if (target_eid != default(uint))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteUInt32(target_eid, writer);
                }
                if (target_etype != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(target_etype, writer);
                }
                // Header byte 0x3A for field 7, then the length prefix managed by the sub-item
                // token and the point's own fields.
                if (pos != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                    ProtoBuf.SubItemToken token_pos = ProtoBuf.ProtoWriter.StartSubItem(pos, writer);
                    pos.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token_pos, writer);
                }
                // Written between the two point blocks so the output stays in ascending field
                // order.
                if (casting_id != default(uint))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteUInt32(casting_id, writer);
                }
                if (caster_pos != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                    ProtoBuf.SubItemToken token_caster_pos = ProtoBuf.ProtoWriter.StartSubItem(caster_pos, writer);
                    caster_pos.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token_caster_pos, writer);
                }
                if (skill_move_pos != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                    ProtoBuf.SubItemToken token_skill_move_pos = ProtoBuf.ProtoWriter.StartSubItem(skill_move_pos, writer);
                    skill_move_pos.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token_skill_move_pos, writer);
                }
                if (lock_type != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(lock_type, writer);
                }
                // Zero and -0 are omitted here as well; a reader that sees no field 12 leaves
                // xinfo at whatever the target instance already held.
                if (xinfo != default(float))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(12, WireType.Fixed32, writer);
                    ProtoBuf.ProtoWriter.WriteSingle(xinfo, writer);
                }
                if (yinfo != default(float))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(13, WireType.Fixed32, writer);
                    ProtoBuf.ProtoWriter.WriteSingle(yinfo, writer);
                }
                // Header 0x78 and a varint value; confirmid 0 is not written.
                if (confirmid != default(uint))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteUInt32(confirmid, writer);
                }
                // Field 16 again takes the two-byte header 0x80 0x01.
                if (is_carom != default(uint))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteUInt32(is_carom, writer);
                }
            }

            /// <summary>
            /// Filled by Read from unknown fields of this message only; null when every field had a
            /// case.
            /// </summary>
            public LuaTable extend;

            [ProtoMember(1, IsRequired = false, Name = @"skill_id", DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int skill_id;

            [ProtoMember(2, IsRequired = false, Name = @"sub_skill_id", DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int sub_skill_id;

            [ProtoMember(3, IsRequired = false, Name = @"cast_eid", DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(uint))]
            public uint cast_eid;

            [ProtoMember(4, IsRequired = false, Name = @"cast_etype", DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int cast_etype;

            [ProtoMember(5, IsRequired = false, Name = @"target_eid", DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(uint))]
            public uint target_eid;

            [ProtoMember(6, IsRequired = false, Name = @"target_etype", DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int target_etype;

            [ProtoMember(7, IsRequired = false, Name = @"pos", DataFormat = DataFormat.Default)]
            [System.ComponentModel.DefaultValue(null)]
            public Point3 pos;

            [ProtoMember(8, IsRequired = false, Name = @"casting_id", DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(uint))]
            public uint casting_id;

            [ProtoMember(9, IsRequired = false, Name = @"caster_pos", DataFormat = DataFormat.Default)]
            [System.ComponentModel.DefaultValue(null)]
            public Point3 caster_pos;

            [ProtoMember(10, IsRequired = false, Name = @"skill_move_pos", DataFormat = DataFormat.Default)]
            [System.ComponentModel.DefaultValue(null)]
            public Point3 skill_move_pos;

            [ProtoMember(11, IsRequired = false, Name = @"lock_type", DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int lock_type;

            [ProtoMember(12, IsRequired = false, Name = @"xinfo", DataFormat = DataFormat.FixedSize)]
            [System.ComponentModel.DefaultValue(default(float))]
            public float xinfo;

            [ProtoMember(13, IsRequired = false, Name = @"yinfo", DataFormat = DataFormat.FixedSize)]
            [System.ComponentModel.DefaultValue(default(float))]
            public float yinfo;

            /// <summary>
            /// Field 15 with plain varint format, matching the ReadUInt32 and WriteUInt32 calls
            /// above.
            /// </summary>
            [ProtoMember(15, IsRequired = false, Name = @"confirmid", DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(uint))]
            public uint confirmid;

            /// <summary>
            /// Same number, 16, as is_carom in the request, though the other field numbers in the
            /// two classes differ.
            /// </summary>
            [ProtoMember(16, IsRequired = false, Name = @"is_carom", DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(uint))]
            public uint is_carom;

        }

		/// 
		/// 请求服务器在使用技能过程中刷新角色位置
		///
        [System.Serializable, ProtoContract(Name = @"MsgRequestUpdatePosByUseSkill")]
        public class MsgRequestUpdatePosByUseSkill : ProtoBuf.Net.Msg
        {
            /// <summary>
            /// A third MsgId, used by Read the same way as in the other two classes for unknown
            /// fields.
            /// </summary>
            public MsgRequestUpdatePosByUseSkill()
            {
                MsgId = 1146752809u;
            }
            public override void Read(ProtoBuf.ProtoReader reader)
            {
                // Reset per decode as in the other classes; the five scalar fields and both points
                // are left untouched unless their fields appear.
                extend = null;
                int fieldId = 0;
                while ((fieldId = reader.ReadFieldHeader()) > 0)
                {
                    switch (fieldId)
                    {
                        // Only fields 1 to 7 have cases, so any higher number goes to the Lua
                        // table.
                        default:
                            LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(
                                    luaenv.L,
                                    luaenv.translator,
                                    MsgId
                                );
                            }
                            LuaProtoUtility.ReadFieldItem(
                                luaenv.L,
                                reader,
                                luaenv.translator,
                                extend,
                                MsgId,
                                fieldId
                            );
                            break;
                        case 1:
                            this.cast_eid = reader.ReadUInt32();
                            break;
                        case 2:
                            this.cast_etype = reader.ReadInt32();
                            break;
                        case 3:
                            this.skill_id = reader.ReadInt32();
                            break;
                        case 4:
                            this.sub_skill_id = reader.ReadInt32();
                            break;
                        case 5:
                            this.casting_id = reader.ReadUInt32();
                            break;
                        case 6:
                            // Field 6 is length-delimited with header 0x32 (6 << 3 | 2); the point
                            // is allocated on first sight and filled within the sub-item bounds.
                            ProtoBuf.SubItemToken subToken_caster_pos = ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (caster_pos == null)
                            {
                                caster_pos = new Point3();
                            }
                            caster_pos.Read(reader);
                            ProtoBuf.ProtoReader.EndSubItem(subToken_caster_pos, reader);
                            break;
                        case 7:
                            // Field 7 uses the same pattern for skill_move_pos with header 0x3A.
                            ProtoBuf.SubItemToken subToken_skill_move_pos = ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (skill_move_pos == null)
                            {
                                skill_move_pos = new Point3();
                            }
                            skill_move_pos.Read(reader);
                            ProtoBuf.ProtoReader.EndSubItem(subToken_skill_move_pos, reader);
                            break;
                    }
                }
            }

            /// <summary>
            /// Emits at most seven fields; for example an instance with only casting_id set to 1
            /// writes the two bytes 0x28 0x01 (5 &lt;&lt; 3 | 0, then 1).
            /// </summary>
            public override void Write(ProtoBuf.ProtoWriter writer)
            {
                if (cast_eid != default(uint))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteUInt32(cast_eid, writer);
                }
                if (cast_etype != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(cast_etype, writer);
                }
                if (skill_id != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(skill_id, writer);
                }
                if (sub_skill_id != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(sub_skill_id, writer);
                }
                if (casting_id != default(uint))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteUInt32(casting_id, writer);
                }
                // A null caster_pos writes nothing, so a reader keeps its own value for that
                // point.
                if (caster_pos != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                    ProtoBuf.SubItemToken token_caster_pos = ProtoBuf.ProtoWriter.StartSubItem(caster_pos, writer);
                    caster_pos.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token_caster_pos, writer);
                }
                // Both point blocks keep the StartSubItem, Write, EndSubItem order required for a
                // correct length prefix.
                if (skill_move_pos != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                    ProtoBuf.SubItemToken token_skill_move_pos = ProtoBuf.ProtoWriter.StartSubItem(skill_move_pos, writer);
                    skill_move_pos.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token_skill_move_pos, writer);
                }
            }

            /// <summary>
            /// Filled only by Read from fields numbered above 7.
            /// </summary>
            public LuaTable extend;

            [System.ComponentModel.DefaultValue(default(uint))]
            [ProtoMember(1, IsRequired = false, Name = @"cast_eid", DataFormat = DataFormat.TwosComplement)]
            public uint cast_eid;

            [ProtoMember(2, IsRequired = false, Name = @"cast_etype", DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int cast_etype;

            [ProtoMember(3, IsRequired = false, Name = @"skill_id", DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int skill_id;

            [ProtoMember(4, IsRequired = false, Name = @"sub_skill_id", DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int sub_skill_id;

            [ProtoMember(5, IsRequired = false, Name = @"casting_id", DataFormat = DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(uint))]
            public uint casting_id;

            /// <summary>
            /// Field 6 here, while caster_pos is 10 in the request and 9 in the broadcast, so the
            /// number must be checked per class when editing.
            /// </summary>
            [System.ComponentModel.DefaultValue(null)]
            [ProtoMember(6, IsRequired = false, Name = @"caster_pos", DataFormat = DataFormat.Default)]
            public Point3 caster_pos;

            /// <summary>
            /// Field 7 here, against 11 in the request and 10 in the broadcast.
            /// </summary>
            [ProtoMember(7, IsRequired = false, Name = @"skill_move_pos", DataFormat = DataFormat.Default)]
            [System.ComponentModel.DefaultValue(null)]
            public Point3 skill_move_pos;

        }

    }
}
