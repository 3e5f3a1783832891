/*
 * Message with a single unsigned boss_id in protobuf field 1. Read copies tag 1 into boss_id and
 * sends any other tag through LuaProtoUtility into the lazily created Lua table extend. Write
 * emits boss_id as a varint only when it is nonzero.
 */
namespace game_common.net_msg {
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgWorldBossBackTeam")]
	public class MsgWorldBossBackTeam : global::ProtoBuf.Net.Msg {
		public XLua.LuaTable extend = null;
        public MsgWorldBossBackTeam()
        {
			MsgId = 358513316;
        }
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"boss_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint boss_id;
  
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Cleared at the start of each Read. boss_id is left as it is, so it only changes when
            // field 1 is present.
            this.extend = null;
            for(int tag = reader.ReadFieldHeader(); tag > 0; tag = reader.ReadFieldHeader())
            {
                switch (tag)
                {
                    case 1:
                        boss_id = reader.ReadUInt32();
                        break;
                    default:
                        {
                            // The Lua state and translator come from the LuaManager singleton each
                            // time an unknown tag is met.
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
            if (boss_id != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(boss_id, writer);
            }
        }
    }
}
