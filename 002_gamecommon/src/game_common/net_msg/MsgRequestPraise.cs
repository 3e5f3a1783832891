/*
 * Sends a praise request for the content named by the int content_id, serialized by hand over
 * protobuf. Read stores field 1 and sends any other field number into the Lua table in extend,
 * which is created when the first such field is seen. Write emits content_id only when it is not
 * zero.
 */
using System;

using ProtoBuf;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestPraise")]
    public class MsgRequestPraise : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
		public MsgRequestPraise() { MsgId = (uint)0xbf39d82c; }
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"content_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
        public int content_id;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Only extend is reset, so a reused object keeps its content_id when field 1 is
            // missing.
            this.extend = null;
            int field = 0;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        this.content_id = reader.ReadInt32();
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
			// A zero content_id is left out, so the receiver cannot tell it apart from an unset
			// one.
			if (content_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(content_id, writer);
			}
        }


    }

}
