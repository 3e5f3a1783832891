/*
 * Defines one disciple record as carried in the disciple_list of MsgResponseMentorData: an
 * unsigned player id, a name, several int stats and a nested list of
 * MentorRecieveDiscipleTeachReward entries. It reads and writes itself field by field with
 * protobuf-net. On write it uses the same skip-zero rule as the other mentor messages, and on read
 * it sends unrecognised field numbers to the same Lua extend table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using XLua;
using ProtoBuf.Net;

namespace game_common.net_msg
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncMentorDiscipleData")]
    public  class SyncMentorDiscipleData : ProtoBuf.Net.Msg 
    {
        /// <summary>
        /// Filled only from field numbers that the switch in Read does not handle, and those
        /// include 7 and 8.
        /// </summary>
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint player_id = 0;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int career = 0;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int model_id = 0;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level = 0;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"is_graduated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int is_graduated = 0;

        /// <summary>
        /// Field numbers jump from 6 to 9, so 7 and 8 have no member here; if they arrive, Read
        /// routes them to extend.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"master_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int master_score = 0;

        [global::ProtoBuf.ProtoMember(10, Name=@"reward_rec_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MentorRecieveDiscipleTeachReward> reward_rec_list = new List<MentorRecieveDiscipleTeachReward>();

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"max_capability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int max_capability = 0;

        /// <summary>
        /// The MsgId set here is the same id that MentorMsg_register passes to RegCreator for this
        /// type, and Read also hands it to LuaProtoUtility when unknown fields appear.
        /// </summary>
        public SyncMentorDiscipleData()
        {
			this.MsgId = (uint)4012551950;
        }
        
        public override void Read(ProtoReader reader)
        {
            // Reset so that a nested record decoded into a reused object does not keep unknown
            // fields from a previous decode.
            this.extend = null;

            while (true)
            {
				int field = reader.ReadFieldHeader();
				if (field <= 0)
				{
					break;
				}
                switch (field)
                {
                    case 1:
                        // Read as unsigned, so ids above int.MaxValue come through intact; for
                        // example, 3000000000 stays 3000000000 rather than turning negative.
                        player_id = (uint)reader.ReadUInt32();
                        break;
                    case 2:
                        name = reader.ReadString();
                        break;
                    case 3:
                        career = (int)reader.ReadInt32();
                        break;
                    case 4:
                        model_id = (int)reader.ReadInt32();
                        break;
                    case 5:
                        level = (int)reader.ReadInt32();
                        break;
                    case 6:
                        is_graduated = (int)reader.ReadInt32();
                        break;
                    case 9:
                        master_score = (int)reader.ReadInt32();
                        break;
                    case 10:
                        // Remembers field number 10 so that TryReadFieldHeader keeps reading
                        // reward entries while the following headers are also field 10. The first
                        // header with a different number is left for the outer loop.
                        int depth101 = reader.FieldNumber;
                        this.reward_rec_list.Clear();
                        do
                        {
                            // Each reward entry is length-delimited. StartSubItem confines the
                            // nested Read to those bytes, and EndSubItem restores the outer limit
                            // before the next entry.
                            ProtoBuf.SubItemToken stoken6012901 = ProtoBuf.ProtoReader.StartSubItem( reader);
                            MentorRecieveDiscipleTeachReward newitem6012901 = new MentorRecieveDiscipleTeachReward();
                            newitem6012901.Read(reader);
                            this.reward_rec_list.Add(newitem6012901);
                            ProtoBuf.ProtoReader.EndSubItem(stoken6012901, reader);
                        }
                        while (reader.TryReadFieldHeader(depth101));
                        break;
                    case 11:
                        max_capability = (int)reader.ReadInt32();
                        break;
                    default:
                        // LuaManager.Instance.LuaEnv is fetched only when an unknown field
                        // actually appears, so decoding known fields never touches the Lua
                        // environment.
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, field);
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            
            // The unsigned id is varint-encoded. For example, player_id = 300 gives tag byte 0x08,
            // then 0xAC 0x02: the low seven bits 0x2C with the continuation bit set, then 2.
            if (player_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(player_id, writer);
            }
            if (name != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(name, writer);
            }   
            if (career != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(career, writer);
            }
            if (model_id != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(model_id, writer);
            }
            if (level != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(level, writer);
            }
            if (is_graduated != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(is_graduated, writer);
            }
            if (master_score != 0)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(master_score, writer);
            }
            
            // Entries are written in list order, each under its own field-10 header (tag 0x52), so
            // element order survives a round trip through Read.
            if (reward_rec_list != null)
            {
                foreach (MentorRecieveDiscipleTeachReward field_reward_rec_list in this.reward_rec_list) 
                {
                    ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                    ProtoBuf.SubItemToken stoken = ProtoWriter.StartSubItem(field_reward_rec_list, writer);
                    field_reward_rec_list.Write(writer);
                    ProtoWriter.EndSubItem(stoken, writer);
                }
            }
            
            // Writes proceed in ascending field number, but Read does not depend on that order,
            // since its switch accepts the fields in any order.
            if (max_capability != 0)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteInt32(max_capability, writer);
            }
            
        }
    }

}
