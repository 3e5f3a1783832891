/*
 * Hand-written protobuf-net serialization for a family of game messages. Each class derives from
 * ProtoBuf.Net.Msg, sets a fixed MsgId in its constructor, and overrides Read and Write. Read
 * walks the field headers and assigns the field numbers it knows to public fields. Any other field
 * number goes into a Lua table, extend, which LuaProtoUtility creates the first time it is needed.
 * Write emits only fields that differ from their default. MarriedSkill, MarriedGift and
 * MarriedSkillStatus are list elements, each written as a length-delimited sub-item inside a
 * response or status message.
 */
namespace game_common.net_msg
{
    using pb = global::ProtoBuf;
    using pbr = global::ProtoBuf.Net;
    using System;
    using System.Collections.Generic;
    using XLua;

    /// <summary>
    /// Element type for the skill_list of MsgCheckMarriedSkillListResponse. It is still a full Msg
    /// with its own MsgId, which Read passes to LuaProtoUtility when an element carries an unknown
    /// field.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MarriedSkill")]
    [System.Serializable()]
    public class MarriedSkill : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Receives fields whose numbers Read does not handle. It stays null when every field in
        /// the input was known, so code reading it must allow for null.
        /// </summary>
        public LuaTable extend;

        public MarriedSkill()
        {
            // Set on every construction. Read hands it to LuaProtoUtility both when creating
            // extend and when reading each unknown field into it.
            MsgId = 645986149;
        }

        /// <summary>
        /// Field 1 is sent as a plain varint. For skill_id = 5, Write emits the header byte 0x08
        /// (field 1 shifted left by 3, wire type 0) followed by 0x05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skill_id;

        /// <summary>
        /// Field 2 is also a varint. A value of 1 goes out as 0x10 0x01, while 0 is left out by
        /// Write and reads back as the field's current value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"is_open", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int is_open;
     
        /// <summary>
        /// Decodes fields until ReadFieldHeader returns 0. That happens at the end of the input or,
        /// when called from a list decoder, at the end of the enclosing sub-item's bounds.
        /// </summary>
        public override void Read(pb::ProtoReader reader)
        {
            // Reset first so that unknown fields collected by an earlier Read on the same instance
            // do not carry over into this decode.
            extend = null;
            int num;
            // The header gives the field number used by the switch; the wire type stays inside the
            // reader for the typed read that follows.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            // ReadInt32 accepts the varint produced by WriteInt32. A negative
                            // value travels as a ten-byte sign-extended varint and comes back
                            // unchanged.
                            skill_id = reader.ReadInt32();
                            break;
                        }
                    case 2:
                        {
                            is_open = reader.ReadInt32();
                            break;
                        }
                    default:
                        {
                            // Any field number other than 1 or 2 lands here. The class does not
                            // skip the payload itself, so LuaProtoUtility.ReadFieldItem must
                            // consume it before the loop asks for the next header, or the next
                            // read would start mid-field.
                            LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                            // Created lazily and at most once per Read, so a message made only of
                            // known fields allocates no Lua table.
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                            }
                            // Receives the field number num so the value can be stored in extend
                            // under that number, together with the MsgId of this message.
                            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Writes fields in ascending number order and skips any that equal 0. An all-zero
        /// MarriedSkill therefore produces no bytes at all.
        /// </summary>
        public override void Write(pb::ProtoWriter writer)
        {
            if (skill_id != default(int))
            {
                pb.ProtoWriter.WriteFieldHeader(1, pb.WireType.Variant, writer);
                pb.ProtoWriter.WriteInt32(skill_id, writer);
            }
            if (is_open != default(int))
            {
                pb.ProtoWriter.WriteFieldHeader(2, pb.WireType.Variant, writer);
                pb.ProtoWriter.WriteInt32(is_open, writer);
            }
        }
    }

    /// <summary>
    /// Has no fields: Read and Write are empty, so this class contributes no field bytes and extend
    /// is never assigned.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgCheckMarriedSkillListRequest")]
    [System.Serializable()]
    public class MsgCheckMarriedSkillListRequest : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        public MsgCheckMarriedSkillListRequest()
        {
            MsgId = 2362252954;
        }

        /// <summary>
        /// Consumes nothing, so unlike the classes with fields it never resets or fills extend.
        /// </summary>
        public override void Read(pb::ProtoReader reader)
        {
        }

        public override void Write(pb::ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Response with a result code in field 1 and a repeated list of MarriedSkill records in field
    /// 2. The two fields may arrive in any order.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgCheckMarriedSkillListResponse")]
    [System.Serializable()]
    public class MsgCheckMarriedSkillListResponse : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        public MsgCheckMarriedSkillListResponse()
        {
            MsgId = 1319544293;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;

        /// <summary>
        /// Repeated field 2. Each element is its own length-delimited record with the same field
        /// number, not a packed array. The list starts out empty so Read can call Clear and Add on
        /// it directly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"skill_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MarriedSkill> skill_list = new List<MarriedSkill>();

        /// <summary>
        /// Decodes result and the skill list. Unknown fields at this level go into this message's
        /// extend; unknown fields inside an element go into that element's extend.
        /// </summary>
        public override void Read(pb::ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            result = reader.ReadInt32();
                            break;
                        }
                    case 2:
                        {
                            // Keeps the current field number in cnt so the inner loop can keep
                            // taking consecutive elements that carry the same number.
                            var cnt = reader.FieldNumber;
                            // Emptied before the first element so the list holds only what this
                            // run of field 2 decoded, not the instance's earlier contents.
                            skill_list.Clear();
                            // TryReadFieldHeader(cnt) consumes the next header only when it has
                            // the same field number; otherwise it leaves that header for the outer
                            // loop. Example: for bytes 12 04 08 05 10 01 12 02 08 07 08 02, this
                            // loop reads skill 5 with is_open 1, then skill 7, and stops at 08,
                            // which the outer loop reads as result 2.
                            do
                            {
                                // StartSubItem reads the length prefix and bounds the reader to
                                // this element. Because of this, the nested Read loop ends at the
                                // element's last byte instead of running into the parent's fields.
                                pb.SubItemToken subtoken = pb.ProtoReader.StartSubItem(reader);
                                MarriedSkill _skill_list;
                                _skill_list = new MarriedSkill();
                                // A new element is built for every record, so entries in the list
                                // never share state.
                                _skill_list.Read(reader);
                                skill_list.Add(_skill_list);
                                // Restores the parent bounds. It must be paired with the token
                                // returned by the matching StartSubItem, in the same order.
                                pb.ProtoReader.EndSubItem(subtoken, reader);
                            } while (reader.TryReadFieldHeader(cnt));
                            break;
                        }
                    default:
                        {
                            LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Writes result first, then one length-delimited record per element. An empty list writes
        /// nothing for field 2, so a reader cannot tell it apart from a missing list.
        /// </summary>
        public override void Write(pb::ProtoWriter writer)
        {
            if (result != default(int))
            {
                pb.ProtoWriter.WriteFieldHeader(1, pb.WireType.Variant, writer);
                pb.ProtoWriter.WriteInt32(result, writer);
            }
            // A list set to null is handled like an empty one and skipped.
            if (skill_list != null)
                foreach (MarriedSkill _skill_list in skill_list)
                {
                    // Each element gets its own header 0x12 (field 2, wire type 2), repeated once
                    // per element.
                    pb.ProtoWriter.WriteFieldHeader(2, pb.WireType.String, writer);
                    // StartSubItem opens a length-delimited region on the writer. The element's
                    // Write fills the region and EndSubItem closes it with its length, so the
                    // element's size never has to be computed here.
                    pb.SubItemToken subtoken = pb.ProtoWriter.StartSubItem(_skill_list, writer);
                    _skill_list.Write(writer);
                    pb.ProtoWriter.EndSubItem(subtoken, writer);
                }
        }
    }

    /// <summary>
    /// Element type for gift_list in MsgCheckMarriedGiftListResponse. It follows the same read and
    /// write pattern as MarriedSkill, with gift_id in field 1 and is_take in field 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MarriedGift")]
    [System.Serializable()]
    public class MarriedGift : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        public MarriedGift()
        {
            MsgId = 514206021;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"gift_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gift_id;

        /// <summary>
        /// Field 2, a varint that Write leaves out when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"is_take", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int is_take;
     
        /// <summary>
        /// Reads gift_id and is_take; any other field number goes into extend through
        /// LuaProtoUtility.
        /// </summary>
        public override void Read(pb::ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            gift_id = reader.ReadInt32();
                            break;
                        }
                    case 2:
                        {
                            is_take = reader.ReadInt32();
                            break;
                        }
                    default:
                        {
                            // Fetched only on the unknown-field path, so decoding known fields
                            // never touches the Lua environment.
                            LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Writes only the non-zero fields. A gift with is_take 0 encodes as just 08 followed by
        /// the gift_id varint.
        /// </summary>
        public override void Write(pb::ProtoWriter writer)
        {
            if (gift_id != default(int))
            {
                pb.ProtoWriter.WriteFieldHeader(1, pb.WireType.Variant, writer);
                pb.ProtoWriter.WriteInt32(gift_id, writer);
            }
            if (is_take != default(int))
            {
                pb.ProtoWriter.WriteFieldHeader(2, pb.WireType.Variant, writer);
                pb.ProtoWriter.WriteInt32(is_take, writer);
            }
        }
    }

    /// <summary>
    /// Request with no fields; its Read and Write do nothing.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgCheckMarriedGiftListRequest")]
    [System.Serializable()]
    public class MsgCheckMarriedGiftListRequest : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        public MsgCheckMarriedGiftListRequest()
        {
            MsgId = 1041625517;
        }

        public override void Read(pb::ProtoReader reader)
        {
        }

        public override void Write(pb::ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Response holding a repeated gift_list in field 1 plus three int fields, total, married_pos
    /// and married_time, in fields 2 to 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgCheckMarriedGiftListResponse")]
    [System.Serializable()]
    public class MsgCheckMarriedGiftListResponse : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        public MsgCheckMarriedGiftListResponse()
        {
            MsgId = 4138326021;
        }

        /// <summary>
        /// Repeated field 1 with one length-delimited MarriedGift record per element. It starts out
        /// as an empty list so Read can clear and fill it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"gift_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MarriedGift> gift_list = new List<MarriedGift>();

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int total;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"married_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int married_pos;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"married_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int married_time;

        /// <summary>
        /// Accepts the fields in any order. The list case handles a run of consecutive gift
        /// records, and the scalar cases each overwrite their field with the last value seen.
        /// </summary>
        public override void Read(pb::ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            var cnt = reader.FieldNumber;
                            // Cleared when a run of field 1 begins, so the list ends up holding
                            // the decoded gifts rather than leftovers from earlier use.
                            gift_list.Clear();
                            do
                            {
                                // Limits the reader to one gift record so that MarriedGift.Read
                                // stops at its end.
                                pb.SubItemToken subtoken = pb.ProtoReader.StartSubItem(reader);
                                MarriedGift _gift_list;
                                _gift_list = new MarriedGift();
                                _gift_list.Read(reader);
                                gift_list.Add(_gift_list);
                                pb.ProtoReader.EndSubItem(subtoken, reader);
                            } while (reader.TryReadFieldHeader(cnt));
                            break;
                        }
                    case 2:
                        {
                            total = reader.ReadInt32();
                            break;
                        }
                    case 3:
                        {
                            married_pos = reader.ReadInt32();
                            break;
                        }
                    case 4:
                        {
                            married_time = reader.ReadInt32();
                            break;
                        }
                    default:
                        {
                            LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Gifts first, then the scalars. Example: gifts (3, is_take 1) and (4, is_take 0) with
        /// total 2 and the other fields 0 give 0A 04 08 03 10 01, 0A 02 08 04, 10 02. The second
        /// gift's zero is_take is dropped inside its record.
        /// </summary>
        public override void Write(pb::ProtoWriter writer)
        {
            if (gift_list != null)
                foreach (MarriedGift _gift_list in gift_list)
                {
                    // Header 0x0A is field 1 with wire type 2 (length-delimited), written once
                    // before each gift.
                    pb.ProtoWriter.WriteFieldHeader(1, pb.WireType.String, writer);
                    pb.SubItemToken subtoken = pb.ProtoWriter.StartSubItem(_gift_list, writer);
                    _gift_list.Write(writer);
                    pb.ProtoWriter.EndSubItem(subtoken, writer);
                }
            if (total != default(int))
            {
                pb.ProtoWriter.WriteFieldHeader(2, pb.WireType.Variant, writer);
                pb.ProtoWriter.WriteInt32(total, writer);
            }
            // married_pos and married_time are written as plain int32 varints and only when they
            // are non-zero.
            if (married_pos != default(int))
            {
                pb.ProtoWriter.WriteFieldHeader(3, pb.WireType.Variant, writer);
                pb.ProtoWriter.WriteInt32(married_pos, writer);
            }
            if (married_time != default(int))
            {
                pb.ProtoWriter.WriteFieldHeader(4, pb.WireType.Variant, writer);
                pb.ProtoWriter.WriteInt32(married_time, writer);
            }
        }
    }

    /// <summary>
    /// Request carrying a single gift_id in field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgTakeMarriedGiftRequest")]
    [System.Serializable()]
    public class MsgTakeMarriedGiftRequest : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        public MsgTakeMarriedGiftRequest()
        {
            MsgId = 609510406;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"gift_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gift_id;
     
        /// <summary>
        /// Reads gift_id; every other field number is passed to LuaProtoUtility and stored in
        /// extend.
        /// </summary>
        public override void Read(pb::ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            gift_id = reader.ReadInt32();
                            break;
                        }
                    default:
                        {
                            LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// A gift_id of 0 writes nothing, so the message body is then empty.
        /// </summary>
        public override void Write(pb::ProtoWriter writer)
        {
            if (gift_id != default(int))
            {
                pb.ProtoWriter.WriteFieldHeader(1, pb.WireType.Variant, writer);
                pb.ProtoWriter.WriteInt32(gift_id, writer);
            }
        }
    }

    /// <summary>
    /// Response with only a result code in field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgTakeMarriedGiftResponse")]
    [System.Serializable()]
    public class MsgTakeMarriedGiftResponse : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        public MsgTakeMarriedGiftResponse()
        {
            MsgId = 3082281968;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;
     
        public override void Read(pb::ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            result = reader.ReadInt32();
                            break;
                        }
                    default:
                        {
                            LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// A zero result is not written, and a reader leaves result at its existing value in that
        /// case.
        /// </summary>
        public override void Write(pb::ProtoWriter writer)
        {
            if (result != default(int))
            {
                pb.ProtoWriter.WriteFieldHeader(1, pb.WireType.Variant, writer);
                pb.ProtoWriter.WriteInt32(result, writer);
            }
        }
    }

    /// <summary>
    /// Request with no fields; its Read and Write are empty.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgCheckMarriedRequest")]
    [System.Serializable()]
    public class MsgCheckMarriedRequest : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        public MsgCheckMarriedRequest()
        {
            MsgId = 1051007747;
        }

        public override void Read(pb::ProtoReader reader)
        {
        }

        public override void Write(pb::ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Response with result, total and married_pos in fields 1 to 3. All three are int32 varints
    /// that are left out when they are zero.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgCheckMarriedResponse")]
    [System.Serializable()]
    public class MsgCheckMarriedResponse : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        public MsgCheckMarriedResponse()
        {
            MsgId = 3351766528;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int total;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"married_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int married_pos;
     
        /// <summary>
        /// Each of the three known fields is read with ReadInt32; any other number falls through to
        /// the Lua path.
        /// </summary>
        public override void Read(pb::ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            result = reader.ReadInt32();
                            break;
                        }
                    case 2:
                        {
                            total = reader.ReadInt32();
                            break;
                        }
                    case 3:
                        {
                            married_pos = reader.ReadInt32();
                            break;
                        }
                    default:
                        {
                            LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Writes in field order 1, 2, 3. For example, result 1, total 0 and married_pos 2 produce
        /// 08 01 18 02, where 0x18 is field 3 with wire type 0.
        /// </summary>
        public override void Write(pb::ProtoWriter writer)
        {
            if (result != default(int))
            {
                pb.ProtoWriter.WriteFieldHeader(1, pb.WireType.Variant, writer);
                pb.ProtoWriter.WriteInt32(result, writer);
            }
            if (total != default(int))
            {
                pb.ProtoWriter.WriteFieldHeader(2, pb.WireType.Variant, writer);
                pb.ProtoWriter.WriteInt32(total, writer);
            }
            if (married_pos != default(int))
            {
                pb.ProtoWriter.WriteFieldHeader(3, pb.WireType.Variant, writer);
                pb.ProtoWriter.WriteInt32(married_pos, writer);
            }
        }
    }

    /// <summary>
    /// Element type for MsgSetMarriedSkillStatus. It has the same fields 1 and 2 as MarriedSkill
    /// plus an int status in field 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MarriedSkillStatus")]
    [System.Serializable()]
    public class MarriedSkillStatus : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        public MarriedSkillStatus()
        {
            MsgId = 253296359;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skill_id;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"is_open", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int is_open;

        /// <summary>
        /// Field 3, header byte 0x18, left out of the output when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int status;
     
        /// <summary>
        /// Reads skill_id, is_open and status; other field numbers go into this element's extend.
        /// </summary>
        public override void Read(pb::ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            skill_id = reader.ReadInt32();
                            break;
                        }
                    case 2:
                        {
                            is_open = reader.ReadInt32();
                            break;
                        }
                    case 3:
                        {
                            status = reader.ReadInt32();
                            break;
                        }
                    default:
                        {
                            LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Writes the non-zero fields in order 1, 2, 3. A status-only record with status 4 becomes
        /// 18 04.
        /// </summary>
        public override void Write(pb::ProtoWriter writer)
        {
            if (skill_id != default(int))
            {
                pb.ProtoWriter.WriteFieldHeader(1, pb.WireType.Variant, writer);
                pb.ProtoWriter.WriteInt32(skill_id, writer);
            }
            if (is_open != default(int))
            {
                pb.ProtoWriter.WriteFieldHeader(2, pb.WireType.Variant, writer);
                pb.ProtoWriter.WriteInt32(is_open, writer);
            }
            if (status != default(int))
            {
                pb.ProtoWriter.WriteFieldHeader(3, pb.WireType.Variant, writer);
                pb.ProtoWriter.WriteInt32(status, writer);
            }
        }
    }

    /// <summary>
    /// Message made up only of a repeated list of MarriedSkillStatus records in field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgSetMarriedSkillStatus")]
    [System.Serializable()]
    public class MsgSetMarriedSkillStatus : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        public MsgSetMarriedSkillStatus()
        {
            MsgId = 2460489028;
        }

        /// <summary>
        /// Each element is a separate length-delimited record with header 0x0A. The list starts
        /// empty so Read can call Clear and Add without a null check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"skill_status_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MarriedSkillStatus> skill_status_list = new List<MarriedSkillStatus>();

        public override void Read(pb::ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            // Stores field number 1 so TryReadFieldHeader only continues while the
                            // next header is also field 1.
                            var cnt = reader.FieldNumber;
                            // Cleared at the start of the run so the result reflects only the
                            // records just decoded.
                            skill_status_list.Clear();
                            do
                            {
                                // Bounds the reader to one status record so that
                                // MarriedSkillStatus.Read ends at its last byte.
                                pb.SubItemToken subtoken = pb.ProtoReader.StartSubItem(reader);
                                MarriedSkillStatus _skill_status_list;
                                _skill_status_list = new MarriedSkillStatus();
                                _skill_status_list.Read(reader);
                                skill_status_list.Add(_skill_status_list);
                                pb.ProtoReader.EndSubItem(subtoken, reader);
                            } while (reader.TryReadFieldHeader(cnt));
                            // After the run ends, control returns to the outer loop, which sends
                            // any other field number to extend.
                            break;
                        }
                    default:
                        {
                            LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// One header, sub-item and nested Write per element. An empty or null list produces no
        /// output.
        /// </summary>
        public override void Write(pb::ProtoWriter writer)
        {
            if (skill_status_list != null)
                foreach (MarriedSkillStatus _skill_status_list in skill_status_list)
                {
                    pb.ProtoWriter.WriteFieldHeader(1, pb.WireType.String, writer);
                    pb.SubItemToken subtoken = pb.ProtoWriter.StartSubItem(_skill_status_list, writer);
                    _skill_status_list.Write(writer);
                    pb.ProtoWriter.EndSubItem(subtoken, writer);
                }
        }
    }

    /// <summary>
    /// Request carrying a signed int uid in field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgEnterWeddingRequest")]
    [System.Serializable()]
    public class MsgEnterWeddingRequest : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        public MsgEnterWeddingRequest()
        {
            MsgId = 2180205732;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int uid;
     
        /// <summary>
        /// Reads uid with ReadInt32; any other field number is stored in extend through
        /// LuaProtoUtility.
        /// </summary>
        public override void Read(pb::ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            uid = reader.ReadInt32();
                            break;
                        }
                    default:
                        {
                            LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// A uid of 0 is not written.
        /// </summary>
        public override void Write(pb::ProtoWriter writer)
        {
            if (uid != default(int))
            {
                pb.ProtoWriter.WriteFieldHeader(1, pb.WireType.Variant, writer);
                pb.ProtoWriter.WriteInt32(uid, writer);
            }
        }
    }

    /// <summary>
    /// Request with no fields; its Read and Write are empty.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgSendCandyRequest")]
    [System.Serializable()]
    public class MsgSendCandyRequest : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        public MsgSendCandyRequest()
        {
            MsgId = 3916870985;
        }

        public override void Read(pb::ProtoReader reader)
        {
        }

        public override void Write(pb::ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Request with an unsigned iteruid in field 1 and a signed inter_id in field 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgTakeCandyRequest")]
    [System.Serializable()]
    public class MsgTakeCandyRequest : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        public MsgTakeCandyRequest()
        {
            MsgId = 3351682999;
        }

        /// <summary>
        /// Declared uint and read with ReadUInt32. Values above int.MaxValue, such as 3000000000,
        /// travel as a five-byte varint and come back unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iteruid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint iteruid;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"inter_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int inter_id;
     
        /// <summary>
        /// Field 1 is read as unsigned and field 2 as signed, matching the two declared types; the
        /// Lua path handles any other field number.
        /// </summary>
        public override void Read(pb::ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            iteruid = reader.ReadUInt32();
                            break;
                        }
                    case 2:
                        {
                            inter_id = reader.ReadInt32();
                            break;
                        }
                    default:
                        {
                            LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// WriteUInt32 pairs with the ReadUInt32 in Read, so iteruid never goes through a
        /// sign-extended encoding.
        /// </summary>
        public override void Write(pb::ProtoWriter writer)
        {
            if (iteruid != default(uint))
            {
                pb.ProtoWriter.WriteFieldHeader(1, pb.WireType.Variant, writer);
                pb.ProtoWriter.WriteUInt32(iteruid, writer);
            }
            if (inter_id != default(int))
            {
                pb.ProtoWriter.WriteFieldHeader(2, pb.WireType.Variant, writer);
                pb.ProtoWriter.WriteInt32(inter_id, writer);
            }
        }
    }

    /// <summary>
    /// Request with no fields; its Read and Write are empty.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgFireworkRequest")]
    [System.Serializable()]
    public class MsgFireworkRequest : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        public MsgFireworkRequest()
        {
            MsgId = 3082894197;
        }

        public override void Read(pb::ProtoReader reader)
        {
        }

        public override void Write(pb::ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Request with an int bless_type in field 1 and a text bless_content in field 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgWeddingBlessRequest")]
    [System.Serializable()]
    public class MsgWeddingBlessRequest : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        public MsgWeddingBlessRequest()
        {
            MsgId = 2938951927;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"bless_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bless_type;

        /// <summary>
        /// Starts as an empty string, the same value Write compares against to decide whether to
        /// send the field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"bless_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string bless_content = "";
     
        /// <summary>
        /// Reads bless_type as a varint and bless_content as a length-delimited string; other field
        /// numbers go into extend.
        /// </summary>
        public override void Read(pb::ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            bless_type = reader.ReadInt32();
                            break;
                        }
                    case 2:
                        {
                            // ReadString reads the length prefix and decodes that many bytes as
                            // UTF-8.
                            bless_content = reader.ReadString();
                            break;
                        }
                    default:
                        {
                            LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Sends the integer field, then the text only when it is non-empty.
        /// </summary>
        public override void Write(pb::ProtoWriter writer)
        {
            if (bless_type != default(int))
            {
                pb.ProtoWriter.WriteFieldHeader(1, pb.WireType.Variant, writer);
                pb.ProtoWriter.WriteInt32(bless_type, writer);
            }
            // String != compares contents, so any non-empty text is written. For example, "hi"
            // becomes 12 02 68 69: header, byte length 2, then the UTF-8 bytes.
            if (bless_content != "")
            {
                pb.ProtoWriter.WriteFieldHeader(2, pb.WireType.String, writer);
                pb.ProtoWriter.WriteString(bless_content, writer);
            }
        }
    }

    /// <summary>
    /// Response with a result code in field 1. bless_type and bless_content sit in fields 2 and 3,
    /// one number higher than in MsgWeddingBlessRequest, so the two classes cannot decode each
    /// other's bytes field for field.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgWeddingBlessResponse")]
    [System.Serializable()]
    public class MsgWeddingBlessResponse : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        public MsgWeddingBlessResponse()
        {
            MsgId = 2105956806;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"bless_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bless_type;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"bless_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string bless_content = "";
     
        /// <summary>
        /// Reads result, bless_type and bless_content; unknown field numbers go into extend.
        /// </summary>
        public override void Read(pb::ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            result = reader.ReadInt32();
                            break;
                        }
                    case 2:
                        {
                            bless_type = reader.ReadInt32();
                            break;
                        }
                    case 3:
                        {
                            // Field 3 here, not field 2 as in the request, so the text arrives
                            // under header byte 0x1A.
                            bless_content = reader.ReadString();
                            break;
                        }
                    default:
                        {
                            LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Integers first, then the text only when it is non-empty. A response with result 1 and no
        /// text encodes as 08 01.
        /// </summary>
        public override void Write(pb::ProtoWriter writer)
        {
            if (result != default(int))
            {
                pb.ProtoWriter.WriteFieldHeader(1, pb.WireType.Variant, writer);
                pb.ProtoWriter.WriteInt32(result, writer);
            }
            if (bless_type != default(int))
            {
                pb.ProtoWriter.WriteFieldHeader(2, pb.WireType.Variant, writer);
                pb.ProtoWriter.WriteInt32(bless_type, writer);
            }
            if (bless_content != "")
            {
                pb.ProtoWriter.WriteFieldHeader(3, pb.WireType.String, writer);
                pb.ProtoWriter.WriteString(bless_content, writer);
            }
        }
    }

    /// <summary>
    /// Request with no fields; its Read and Write are empty, and extend is never assigned.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgCheckWeddingTimeRequest")]
    [System.Serializable()]
    public class MsgCheckWeddingTimeRequest : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        public MsgCheckWeddingTimeRequest()
        {
            MsgId = 3358474100;
        }

        public override void Read(pb::ProtoReader reader)
        {
        }

        public override void Write(pb::ProtoWriter writer)
        {
        }
    }
}
