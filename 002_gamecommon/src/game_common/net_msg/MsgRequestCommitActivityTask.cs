/*
 * Asks to commit an activity task, identified only by the int task_id and serialized by hand over
 * protobuf. Read stores field 1 in task_id and passes any other field number to a Lua table in
 * extend, which is created on first use. Write emits task_id only when it is not zero.
 */
using System;

using ProtoBuf;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestCommitActivityTask")]
    public class MsgRequestCommitActivityTask : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestCommitActivityTask() { MsgId = (uint)0x4f3385b4; }

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
        public int task_id;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // extend is cleared before each read but task_id is not, so a reused object keeps its
            // old task_id when field 1 is absent.
            this.extend = null;
            int field = 0;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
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
			// With task_id 0 nothing is written, and the receiver reads an empty body and gets
			// task_id 0.
			if (task_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(task_id, writer);
			}
        }
    }

}
