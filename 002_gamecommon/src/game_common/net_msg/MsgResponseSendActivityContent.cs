/*
 * Answers a send-content request with an int result, the int desc_player_id, the int content_id
 * and the sender and receiver names, serialized by hand over protobuf. Read walks the field
 * headers until the end of the message, stores fields 1 to 5 and sends any other field number into
 * the Lua table in extend, which is created on the first such field. Write emits each int only
 * when it is not zero and each name only when it is not the empty string.
 */
using System;

using ProtoBuf;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseSendActivityContent")]
    public class MsgResponseSendActivityContent : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgResponseSendActivityContent() { MsgId = (uint)0x832affa6; }

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
        public int result;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"desc_player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
        public int desc_player_id;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"content_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
        public int content_id;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"send_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
        public string send_name = "";

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"receive_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
        public string receive_name = "";

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Only extend is reset. The five fields keep values from before the call wherever the
            // stream omits them.
            this.extend = null;
            int field = 0;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        this.result = reader.ReadInt32();
                        break;
                    case 2:
                        this.desc_player_id = reader.ReadInt32();
                        break;
                    case 3:
                        this.content_id = reader.ReadInt32();
                        break;
                    case 4:
                        this.send_name = reader.ReadString();
                        break;
                    case 5:
                        this.receive_name = reader.ReadString();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        // The first unknown field creates the Lua table keyed to this MsgId, and
                        // every unknown field is then read into it by ReadFieldItem.
                        if (this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, field);
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
			// For example, result 1, desc_player_id 0 and content_id 9 write 0x08 0x01 0x18 0x09.
			// Field 2 is skipped because it is zero.
			if (result != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
			if (desc_player_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(desc_player_id, writer);
			}
			if (content_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(content_id, writer);
			}
			// Name fields use the length-delimited String wire type, so each one is written as its
			// header, its length and then its bytes.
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
