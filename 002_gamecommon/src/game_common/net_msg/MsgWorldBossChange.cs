/*
 * Carries one nested WorldBossBaseInfo, boss, as length-delimited protobuf field 1. Read enters
 * the sub-message, lets the nested object's own Read parse it, then leaves the sub-message, while
 * other tags go through LuaProtoUtility into the Lua table extend. Write emits boss only when it
 * is non-null. It wraps the nested Write in a sub-item so the length prefix is produced.
 */
namespace game_common.net_msg {
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgWorldBossChange")]
	public class MsgWorldBossChange : global::ProtoBuf.Net.Msg {
		public XLua.LuaTable extend = null;
        public MsgWorldBossChange()
        {
			MsgId = 313152153;
        }
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"boss", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(global::game_common.net_msg.WorldBossBaseInfo))]
		public global::game_common.net_msg.WorldBossBaseInfo boss;
  
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            for(int tag = reader.ReadFieldHeader(); tag > 0; tag = reader.ReadFieldHeader())
            {
                switch (tag)
                {
                    case 1:
                    {
                        // StartSubItem limits the reader to the nested bytes until EndSubItem, so
                        // boss.Read stops at the end of the sub-message rather than at the end of
                        // the whole message.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // An existing boss object is reused, so a second field 1 is read into the
                        // same instance rather than replacing it.
                        if(boss == null)
                            boss = new global::game_common.net_msg.WorldBossBaseInfo();
                        boss.Read(reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    default:
                        {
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
            if (boss != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken sub_token = global::ProtoBuf.ProtoWriter.StartSubItem(boss, writer);
                boss.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(sub_token, writer);
            }
        }
    }
}
