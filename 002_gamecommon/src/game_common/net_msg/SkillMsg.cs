/*
 * Defines skill-related request and response messages. All but MsgRequestUpgradeOneKeySkillType
 * hand-serialize int fields or int lists in protobuf format through Write and Read overrides on
 * ProtoBuf.Net.Msg. Scalar fields are written only when nonzero. The two list fields are written
 * unpacked, with one header per element, while Read accepts both the packed and unpacked encodings
 * and appends to the list already present. Read clears extend and sends every unrecognized field
 * number to LuaProtoUtility, which gathers those fields into a Lua table made on first use. Known
 * fields absent from the stream keep their earlier values.
 */
using game_common.net_msg;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

namespace game_common.net_msg
{
    [System.Serializable, ProtoContract(Name = @"MsgRequestUpgradeSkillType")]
    public class MsgRequestUpgradeSkillType : ProtoBuf.Net.Msg
    {
        public MsgRequestUpgradeSkillType() { this.MsgId = 3424123079; }

        /// <summary>
        /// Field number 1 must stay in step with the number hard-coded in Write and Read below.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"skill_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int skill_type;

        public XLua.LuaTable extend;

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A skill_type of 0 is omitted, so it reads back as whatever the receiving instance
            // already held; skill_type 6 encodes as 0x08 0x06.
            if (skill_type != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(skill_type, writer);
            }
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Only extend is reset here; skill_type keeps its prior value when field 1 is missing.
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        skill_type = reader.ReadInt32();
                        break;
                    default:
                        // Any field number other than 1 is decoded by LuaProtoUtility into a table
                        // built once per Read from this message's MsgId, rather than being
                        // skipped.
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
    }

    [System.Serializable, ProtoContract(Name = @"MsgRequestUpgradeOneKeySkillType")]
    public class MsgRequestUpgradeOneKeySkillType : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Carries no fields: Write emits no bytes and Read leaves the instance untouched, so
        /// extend is never filled and stays null on a new instance.
        /// </summary>
        public MsgRequestUpgradeOneKeySkillType() { this.MsgId = 4247506124; }

        public XLua.LuaTable extend;

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }
    }

    [System.Serializable, ProtoContract(Name = @"MsgResponseUpgradeSkillType")]
    public class MsgResponseUpgradeSkillType : ProtoBuf.Net.Msg
    {
        public MsgResponseUpgradeSkillType() { this.MsgId = 4182063447; }

        /// <summary>
        /// Repeated field that starts as an empty list; Read calls Add on it directly, and Write
        /// checks it for null before iterating.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"skill_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> skill_type = new List<int>();

        public XLua.LuaTable extend;

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Written unpacked, with each element getting its own field-1 header: [3, 7] becomes
            // 0x08 0x03 0x08 0x07. A null or empty list writes nothing, and duplicates and order
            // are kept as given.
            if (skill_type != null)
            {
                foreach (int i in skill_type)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(i, writer);
                }
            }
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Nothing here clears skill_type, so decoded entries are appended after any the list
            // already holds; a fresh instance yields only the values from this stream.
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // A length-delimited wire type on field 1 means the packed form: one key,
                        // a byte length, then the varints back to back, e.g. 0x0A 0x02 0x03 0x07
                        // for [3, 7]. StartSubItem and EndSubItem limit the loop to exactly that
                        // length.
                        if (reader.WireType == WireType.String)
                        {
                            var len = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                skill_type.Add(reader.ReadInt32());
                            ProtoReader.EndSubItem(len, reader);
                        }
                        else
                        {
                            // Otherwise each element arrived with its own header.
                            // TryReadFieldHeader consumes the next header only when it carries
                            // this same field number, so a run of consecutive entries is read in
                            // one loop. Entries separated by other fields come back through the
                            // outer switch and are still appended in stream order.
                            var field = reader.FieldNumber;
                            do
                            {
                                skill_type.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(field));
                        }
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
    }

    [System.Serializable, ProtoContract(Name = @"MsgRequestSkillSetPriorityList")]
    public class MsgRequestSkillSetPriorityList : ProtoBuf.Net.Msg
    {
        public MsgRequestSkillSetPriorityList() { this.MsgId = 2420617180; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nothing", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int nothing;

        public XLua.LuaTable extend;

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Written only when nonzero, so a default instance serializes to zero bytes.
            if (nothing != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(nothing, writer);
            }
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        nothing = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
    }

    [System.Serializable, ProtoContract(Name = @"MsgRespSkillSetPriorityList")]
    public class MsgRespSkillSetPriorityList : ProtoBuf.Net.Msg
    {
        public MsgRespSkillSetPriorityList() { this.MsgId = 2962411862; }

        /// <summary>
        /// Same repeated-int handling as skill_type in MsgResponseUpgradeSkillType: unpacked on
        /// write, packed or unpacked on read, appended in order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"priority_skill_sub_type_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> priority_skill_sub_type_list = new List<int>();

        public XLua.LuaTable extend;

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // One header per element: [1, 4, 2] writes as 0x08 0x01 0x08 0x04 0x08 0x02, and a
            // null list writes nothing.
            if (priority_skill_sub_type_list != null)
            {
                foreach (int i in priority_skill_sub_type_list)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(i, writer);
                }
            }
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // The list is not cleared, so reading into a reused instance appends the new entries
            // after the old ones.
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // Packed input: read varints until the sub-item's byte length is used up.
                        if (reader.WireType == WireType.String)
                        {
                            var len = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                priority_skill_sub_type_list.Add(reader.ReadInt32());
                            ProtoReader.EndSubItem(len, reader);
                        }
                        else
                        {
                            // Unpacked input: keep reading while the following header is again
                            // field 1.
                            var field = reader.FieldNumber;
                            do
                            {
                                priority_skill_sub_type_list.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(field));
                        }
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
    }

    [System.Serializable, ProtoContract(Name = @"MsgChangeSkillPriorityList")]
    public class MsgChangeSkillPriorityList : ProtoBuf.Net.Msg
    {
        public MsgChangeSkillPriorityList() { this.MsgId = 1913970562; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int index;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"exchangeindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int exchangeindex;

        public XLua.LuaTable extend;

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // index and exchangeindex are skipped when 0, so a zero in either is indistinguishable
            // from absence; index 2 with exchangeindex 0 writes only 0x08 0x02.
            if (index != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(index, writer);
            }
            if (exchangeindex != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(exchangeindex, writer);
            }
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Only extend is cleared; index and exchangeindex keep their earlier values if their
            // fields are missing.
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        index = reader.ReadInt32();
                        break;
                    case 2:
                        exchangeindex = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
    }

    [System.Serializable, ProtoContract(Name = @"MsgRespChangeSkillPriorityList")]
    public class MsgRespChangeSkillPriorityList : ProtoBuf.Net.Msg
    {
        public MsgRespChangeSkillPriorityList() { this.MsgId = 2970548778; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int index;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"exchangeindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int exchangeindex;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;

        public XLua.LuaTable extend;

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Fields go out in order 1, 2, 3, each only if nonzero; index 1, exchangeindex 2 and
            // result 0 produce 0x08 0x01 0x10 0x02, where 0x10 is field 2 with the varint wire
            // type.
            if (index != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(index, writer);
            }
            if (exchangeindex != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(exchangeindex, writer);
            }
            if (result != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(result, writer);
            }
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // As in the request, the three known fields are overwritten only when present, and
            // unknown ones go to extend.
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        index = reader.ReadInt32();
                        break;
                    case 2:
                        exchangeindex = reader.ReadInt32();
                        break;
                    case 3:
                        result = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
    }

    [System.Serializable, ProtoContract(Name = @"MsgReqAiAutoCastSkillList")]
    public class MsgReqAiAutoCastSkillList : ProtoBuf.Net.Msg
    {
        public MsgReqAiAutoCastSkillList() { this.MsgId = 4062952149; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nothing", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int nothing;

        public XLua.LuaTable extend;

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Written only when nonzero, so a default instance produces an empty message body.
            if (nothing != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(nothing, writer);
            }
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        nothing = reader.ReadInt32();
                        break;
                    default:
                        // Every field number other than 1 is handed to LuaProtoUtility, with the
                        // table created on the first such field and reused for the rest of this
                        // Read.
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
      }
}
