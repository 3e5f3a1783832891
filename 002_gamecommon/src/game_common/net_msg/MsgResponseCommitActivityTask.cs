/*
 * Answers a task commit with an int result and the int task_id, serialized by hand over protobuf.
 * Read stores fields 1 and 2 and sends every other field number into the Lua table in extend,
 * which is created only when such a field arrives. Write sends each int only when it is not zero.
 */
using System;

using ProtoBuf;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseCommitActivityTask")]
    public class MsgResponseCommitActivityTask : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgResponseCommitActivityTask() { MsgId = (uint)0xd211c8da; }

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
        public int result;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
        public int task_id;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // extend is cleared before parsing, but result and task_id are not, so a reused object
            // keeps them if the stream omits them.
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
                        this.task_id = reader.ReadInt32();
                        break;
                    default:
                        // The Lua table is made once per read, on the first unknown field, and
                        // ReadFieldItem adds each unknown field to it.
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
			// A result of 0 is not written, so a receiver reading a fresh object sees 0 whether or
			// not it was sent.
			if (result != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
			if (task_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(task_id, writer);
			}
        }


    }

}
