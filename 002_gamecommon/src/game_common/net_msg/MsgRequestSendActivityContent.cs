/*
 * Carries two unsigned player ids, a content string, and sender and receiver names as a
 * hand-serialized protobuf message. The ids are fields 1 and 2 and the strings are fields 3 to 5.
 * Read fills these from the stream and gathers any other field number into the Lua table in
 * extend, creating the table only when the first such field appears. Write skips each id that is
 * zero and each string that equals the empty string, so default values never reach the wire.
 */
using System;

using ProtoBuf;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestSendActivityContent")]
    public class MsgRequestSendActivityContent : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestSendActivityContent() { MsgId = (uint)0x29bd91b4; }

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"desc_player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint desc_player_id;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string content = "";

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"send_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string send_name = "";

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"receive_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string receive_name = "";

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // extend is cleared, but the ids and strings are not. Any field the stream lacks keeps
            // its value from before the call.
            this.extend = null;
            int field = 0;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        // The ids use ReadUInt32 to match their unsigned type and the WriteUInt32
                        // calls in Write.
                        this.player_id = reader.ReadUInt32();
                        break;
                    case 2:
                        this.desc_player_id = reader.ReadUInt32();
                        break;
                    case 3:
                        this.content = reader.ReadString();
                        break;
                    case 4:
                        this.send_name = reader.ReadString();
                        break;
                    case 5:
                        this.receive_name = reader.ReadString();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        // The Lua table is created only for the first unknown field. Later unknown
                        // fields in the same message go into that same table.
                        if (this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, field);
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
			// A player_id of 0 is omitted, so a fresh reader object leaves player_id at 0.
			if (player_id != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(player_id, writer);
			}
			if (desc_player_id != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(desc_player_id, writer);
			}
			// Strings use the length-delimited wire type. For example, content "hi" becomes the
			// header 0x1A, the length 0x02, then the two UTF-8 bytes.
			if (content != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(content, writer);
			}
			if (send_name != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(send_name, writer);
			}
			if (receive_name != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(receive_name, writer);
			}
        }


    }

}
