/*
 * Answers an accepted activity task with an int result, an int player_id, the player_name string
 * and an int task_id, serialized by hand over protobuf. Read stores fields 1 to 4 and passes every
 * other field number to the Lua table in extend, creating that table only when such a field
 * appears. Write emits each int only when it is not zero and player_name only when it is not the
 * empty string.
 */
using System;

using ProtoBuf;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseRecieveActivityTask")]
    public class MsgResponseRecieveActivityTask : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgResponseRecieveActivityTask() { MsgId = (uint)0x54252958; }

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
        public int result;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
        public int player_id;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
        public string player_name = "";

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
        public int task_id;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // extend is cleared, but the four fields are not, so a reused object keeps values the
            // stream leaves out.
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
                        this.player_id = reader.ReadInt32();
                        break;
                    case 3:
                        // player_name is read as a length-delimited string, matching the String
                        // wire type used in Write.
                        this.player_name = reader.ReadString();
                        break;
                    case 4:
                        this.task_id = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, field);
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
			if (result != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
			// A zero player_id is dropped, and the receiver then reads player_id as 0.
			if (player_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(player_id, writer);
			}
			// For example, player_name "ab" becomes the header 0x1A, the length 0x02, then the two
			// UTF-8 bytes.
			if (player_name != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(player_name, writer);
			}
			// task_id goes last as field 4. An empty name between fields 2 and 4 simply leaves
			// field 3 out.
			if (task_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(task_id, writer);
			}
        }


    }

}
