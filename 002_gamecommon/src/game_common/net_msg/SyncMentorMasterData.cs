/*
 * Defines one master record as carried in the master_list of MsgResponseMentorData: an unsigned
 * player id, a name and five int fields, numbered 1 through 7 with no gaps. Read fills members
 * from matching field numbers and sends any other number to the Lua extend table. Write emits, in
 * ascending field order, only the members that are not 0 or the empty string.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using XLua;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncMentorMasterData")]
    public  class SyncMentorMasterData : ProtoBuf.Net.Msg 
    {
        /// <summary>
        /// Null until Read meets a field number outside 1 to 7; it is then created once and reused
        /// for every further unknown field in that Read.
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

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"storage_gardener_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int storage_gardener_point = 0;

        public SyncMentorMasterData()
        {
			// Same id as the SyncMentorMasterData entry in MentorMsg_register, and Read also
			// passes it to LuaProtoUtility for unknown fields.
			this.MsgId = (uint)2161283509;
        }
        
        public override void Read(ProtoReader reader)
        {
            this.extend = null;

            while (true)
            {
				// When this record is read as an element of master_list, the caller's StartSubItem
				// bounds the reader, so a zero header marks the end of this record rather than of
				// the whole response.
				int field = reader.ReadFieldHeader();
				if (field <= 0)
				{
					break;
				}
                switch (field)
                {
                    case 1:
                        // A player_id of zero cannot be told apart from an absent field, since
                        // Write never sends zero.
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
                    case 7:
                        storage_gardener_point = (int)reader.ReadInt32();
                        break;
                    default:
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
            
            // Because default values are skipped, an all-default record writes zero bytes. The
            // enclosing list still writes its header and a zero length prefix, so the empty record
            // is still counted as an element.
            if (player_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(player_id, writer);
            }
            // A name made only of spaces is still written; only the exact empty string is skipped,
            // and in that case Read leaves the member at its empty initializer.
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
            // For example, storage_gardener_point = -1 is non-zero, so it is written as tag 0x38
            // followed by ten varint bytes, because negative int32 values are sign-extended.
            if (storage_gardener_point != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(storage_gardener_point, writer);
            }
            
        }
    }

}
