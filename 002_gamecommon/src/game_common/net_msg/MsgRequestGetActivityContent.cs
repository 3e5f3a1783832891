/*
 * Asks for one piece of activity content by the int content_id and serializes it by hand over
 * protobuf. Read puts field 1 into content_id and gathers any other field number into the Lua
 * table in extend, which is created only when such a field appears. Write sends content_id only
 * when it is not zero.
 */
using System;

using ProtoBuf;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestGetActivityContent")]
    public class MsgRequestGetActivityContent : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
		public MsgRequestGetActivityContent() { MsgId = (uint)0xc0cc3104; }
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"content_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
        public int content_id;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Only extend is reset here, so content_id keeps its prior value if the stream lacks
            // field 1.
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
			// For example, content_id 5 is written as 0x08 0x05, while content_id 0 produces an
			// empty body.
			if (content_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(content_id, writer);
			}
        }


    }

}
