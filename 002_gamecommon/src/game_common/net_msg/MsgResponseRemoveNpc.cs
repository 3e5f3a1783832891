/*
 * Response message carrying one unsigned npc_uid as protobuf field 1, decoded by Read and encoded
 * by Write. Tags other than 1 are read into the Lua table extend through LuaProtoUtility, and
 * Write never sends that table back out.
 */
namespace game_common.net_msg {
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseRemoveNpc")]
	public class MsgResponseRemoveNpc : global::ProtoBuf.Net.Msg {
		public XLua.LuaTable extend = null;
        public MsgResponseRemoveNpc()
        {
			MsgId = 311748757;
        }
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"npc_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint npc_uid;
  
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Reset so each decode starts with no unknown fields. npc_uid keeps its previous value
            // when field 1 is missing.
            this.extend = null;
            for(int tag = reader.ReadFieldHeader(); tag > 0; tag = reader.ReadFieldHeader())
            {
                switch (tag)
                {
                    case 1:
                        npc_uid = reader.ReadUInt32();
                        break;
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
            // An npc_uid of 0 is left out entirely, so on the wire a receiver cannot tell 0 apart
            // from an absent field.
            if (npc_uid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(npc_uid, writer);
            }
        }
    }
}
