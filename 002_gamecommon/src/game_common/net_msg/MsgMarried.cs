/*
 * Declares the engagement, marriage and combined marriage-data messages, each with hand-written
 * protobuf Read and Write code. It also provides a registration routine that links each message id
 * to its type in MsgFactory. MarriageData nests EngagedInfo and MarriedInfo as length-delimited
 * sub-messages and calls their own Read and Write inside a sub-item scope. Each Read sends field
 * numbers it does not declare into a lazily created Lua table built from the global LuaManager
 * environment. Each Write emits only fields that differ from their defaults: 0 for ints, the empty
 * string for strings, and null for nested messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using XLua;
using ProtoBuf;
using game_common.net_msg;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    public class EngagedGame_register
    {
        /// <summary>
        /// Registers a creator for each of the three message types here. Each id passed in equals
        /// the MsgId the matching constructor assigns, so any change to one must be made in both
        /// places.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<EngagedInfo>(2126999932u);
            MsgFactory.RegCreator<MarriedInfo>(1901297951u);
            MsgFactory.RegCreator<MarriageData>(1892869834u);
        }
    }

    /// <summary>
    /// Proposal message: two int ids, two text fields, and a repeated int field ring_id.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EngagedInfo")]
    [Serializable]
    public class EngagedInfo : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"propose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int propose_id = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"receive_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int receive_id = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"propose_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string propose_content = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"receive_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string receive_content = "";
        /// <summary>
        /// Repeated field 5, which starts empty and never has a default value to skip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"ring_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> ring_id = new System.Collections.Generic.List<int>();

        public EngagedInfo()
        {
            this.MsgId = 2126999932;
        }

        /// <summary>
        /// Scalar fields are overwritten when present and keep their old values when absent.
        /// ring_id is only appended to, never cleared here, so items read earlier on this instance
        /// stay in the list.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = (null);
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        propose_id = reader.ReadInt32();
                        break;
                    case 2:
                        receive_id = reader.ReadInt32();
                        break;
                    case 3:
                        propose_content = reader.ReadString();
                        break;
                    case 4:
                        receive_content = reader.ReadString();
                        break;
                    case 5:
                        // Accepts both encodings of a repeated int. Unpacked data has one varint
                        // per header. Packed data is a single length-delimited (String wire type)
                        // block of varints.
                        if (reader.WireType != global::ProtoBuf.WireType.String)
                        {
                            // Unpacked case: TryReadFieldHeader reads the next header only if it
                            // has the same field number. Consecutive field-5 entries are read here
                            // in one pass, and any other header is left for the outer loop.
                            int idx = reader.FieldNumber;
                            do
                            {
                                ring_id.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(idx));
                        }
                        else
                        {
                            // Packed case: the sub-item limits reading to the block's length, and
                            // HasSubValue goes false at its end. For example, a block holding 3, 7
                            // and 9 adds three items.
                            ProtoBuf.SubItemToken subToken_ring_id = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) ring_id.Add(reader.ReadInt32());
                            // Closes the block so the reader continues after it. Without this, the
                            // outer loop would read past the wrong boundary.
                            global::ProtoBuf.ProtoReader.EndSubItem(subToken_ring_id, reader);
                        }
                        break;
                    default:
                        {
                            // Unknown field numbers are decoded by the Lua side into extend, which
                            // is created on the first such field.
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Writes fields in number order, leaving out zero ints and empty strings.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (propose_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.propose_id, writer);
            }
            if (receive_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.receive_id, writer);
            }
            // The comparison is to the empty string, so "" is never sent and a reader that sees
            // nothing falls back to the same "" default.
            if (propose_content != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.propose_content, writer);
            }
            if (receive_content != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.receive_content, writer);
            }
            // Written unpacked: each element gets its own field-5 header, which the Read loop
            // above accepts. An empty list writes nothing.
            if (this.ring_id != null)
            {
                foreach (var ring_idItem in this.ring_id)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(ring_idItem, writer);
                }
            }
        }
    }

    /// <summary>
    /// Marriage record with eleven optional fields: ints for ids, times, position, reward and
    /// wedding flag, and strings for names.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MarriedInfo")]
    [Serializable]
    public class MarriedInfo : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"propose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int propose_id = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"receive_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int receive_id = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"propose_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string propose_name = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"receive_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string receive_name = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"married_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int married_time = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"married_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int married_pos = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"married_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int married_reward = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"divorce_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int divorce_id = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"divorce_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string divorce_name = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"divorce_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int divorce_time = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"has_wedding", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int has_wedding = default(int);

        public MarriedInfo()
        {
            this.MsgId = 1901297951;
        }

        /// <summary>
        /// One case per declared field number. Every field is a plain overwrite, so input order
        /// does not matter and a field that repeats keeps its last value.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = (null);
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        propose_id = reader.ReadInt32();
                        break;
                    case 2:
                        receive_id = reader.ReadInt32();
                        break;
                    case 3:
                        propose_name = reader.ReadString();
                        break;
                    case 4:
                        receive_name = reader.ReadString();
                        break;
                    case 5:
                        married_time = reader.ReadInt32();
                        break;
                    case 6:
                        married_pos = reader.ReadInt32();
                        break;
                    case 7:
                        married_reward = reader.ReadInt32();
                        break;
                    case 8:
                        divorce_id = reader.ReadInt32();
                        break;
                    case 9:
                        divorce_name = reader.ReadString();
                        break;
                    case 10:
                        divorce_time = reader.ReadInt32();
                        break;
                    case 11:
                        has_wedding = reader.ReadInt32();
                        break;
                    default:
                        {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Each field is written only when it differs from its default. For example, an instance
        /// with only married_time=100 set produces just field 5.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (propose_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.propose_id, writer);
            }
            if (receive_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.receive_id, writer);
            }
            if (propose_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.propose_name, writer);
            }
            if (receive_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.receive_name, writer);
            }
            if (married_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.married_time, writer);
            }
            if (married_pos != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.married_pos, writer);
            }
            if (married_reward != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.married_reward, writer);
            }
            if (divorce_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.divorce_id, writer);
            }
            if (divorce_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.divorce_name, writer);
            }
            if (divorce_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.divorce_time, writer);
            }
            if (has_wedding != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.has_wedding, writer);
            }
        }
    }

    /// <summary>
    /// Combined record: a status int, optional nested EngagedInfo and MarriedInfo, and a
    /// has_married int.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MarriageData")]
    [Serializable]
    public class MarriageData : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status = default(int);
        /// <summary>
        /// Null means absent. Write leaves it out and Read creates it only when field 2 appears.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"engaged_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue((string)null)]
        public global::game_common.net_msg.EngagedInfo engaged_info = default(global::game_common.net_msg.EngagedInfo);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"married_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue((string)null)]
        public global::game_common.net_msg.MarriedInfo married_info = default(global::game_common.net_msg.MarriedInfo);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"has_married", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int has_married = default(int);

        public MarriageData()
        {
            this.MsgId = 1892869834;
        }

        /// <summary>
        /// Nested messages are read in place: the sub-item token bounds the reader, so the nested
        /// Read loop stops at the end of the sub-message and not at the end of the outer message.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = (null);
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        status = reader.ReadInt32();
                        break;
                    case 2:
                        // Starts a length-delimited scope. Inside it, ReadFieldHeader returns 0
                        // when the nested bytes run out, which ends EngagedInfo.Read.
                        ProtoBuf.SubItemToken subToken_engaged_info = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // An existing instance is reused, so fields missing from the new data keep
                        // their earlier values, and ring_id gains the newly read items on top of
                        // the old ones.
                        if (engaged_info == null)
                            engaged_info = new global::game_common.net_msg.EngagedInfo();
                        engaged_info.Read(reader);
                        // Must follow the nested Read so the reader returns to the outer message's
                        // position and limit.
                        global::ProtoBuf.ProtoReader.EndSubItem(subToken_engaged_info, reader);
                        break;
                    case 3:
                        ProtoBuf.SubItemToken subToken_married_info = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (married_info == null)
                            married_info = new global::game_common.net_msg.MarriedInfo();
                        married_info.Read(reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(subToken_married_info, reader);
                        break;
                    case 4:
                        has_married = reader.ReadInt32();
                        break;
                    default:
                        {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Writes status, the two nested messages, then has_married, each only when set.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (status != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.status, writer);
            }
            if (engaged_info != null)
            {
                // Nested messages use the length-delimited (String) wire type, which is what Read
                // expects when it calls StartSubItem for field 2.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                // The writer scope between StartSubItem and EndSubItem frames whatever
                // engaged_info.Write emits, so the sub-message's length prefix covers exactly
                // those bytes.
                global::ProtoBuf.SubItemToken subToken_engaged_info = global::ProtoBuf.ProtoWriter.StartSubItem(engaged_info, writer);
                engaged_info.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subToken_engaged_info, writer);
            }
            if (married_info != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken subToken_married_info = global::ProtoBuf.ProtoWriter.StartSubItem(married_info, writer);
                married_info.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subToken_married_info, writer);
            }
            // Zero is left out like the other ints, so a reader treats a missing field 4 as 0.
            if (has_married != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.has_married, writer);
            }
        }
    }
}
