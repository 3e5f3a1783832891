/*
 * Encodes and decodes a request with one unsigned id as protobuf field 1. Read stores tag 1 in id
 * and routes every other tag through LuaProtoUtility into the Lua table extend, creating that
 * table only when the first such tag appears. Write sends id only when it is nonzero.
 */
namespace game_common.net_msg {
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgReqWorldBossKillInfo")]
	public class MsgReqWorldBossKillInfo : global::ProtoBuf.Net.Msg {
		public XLua.LuaTable extend = null;
        public MsgReqWorldBossKillInfo()
        {
			MsgId = 1254789532;
        }
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id;
  
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            for(int tag = reader.ReadFieldHeader(); tag > 0; tag = reader.ReadFieldHeader())
            {
                switch (tag)
                {
                    case 1:
                        id = reader.ReadUInt32();
                        break;
                    default:
                        {
                            // The Lua environment is fetched only on this path, so a message
                            // containing just field 1 never touches Lua.
                            XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, tag);
                            break;
                        }
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // With id 0 nothing is written, and the receiver sees no field 1 at all.
            if (id != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
            }
        }
    }
}
