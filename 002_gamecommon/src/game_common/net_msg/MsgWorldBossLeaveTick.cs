/*
 * Message carrying one unsigned time value in protobuf field 1. Read copies tag 1 into time and
 * passes any other tag to LuaProtoUtility, which records it in the Lua table extend, created on
 * first use. Write emits time as a varint only when it is nonzero.
 */
namespace game_common.net_msg {
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgWorldBossLeaveTick")]
	public class MsgWorldBossLeaveTick : global::ProtoBuf.Net.Msg {
		public XLua.LuaTable extend = null;
        public MsgWorldBossLeaveTick()
        {
			MsgId = 4191537430;
        }
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint time;
  
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Each decode starts with no unknown fields, while time keeps its old value if field 1
            // is missing.
            this.extend = null;
            for(int tag = reader.ReadFieldHeader(); tag > 0; tag = reader.ReadFieldHeader())
            {
                switch (tag)
                {
                    case 1:
                        time = reader.ReadUInt32();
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
            // A time of 0 produces no output, so the receiver cannot tell it apart from an absent
            // field.
            if (time != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(time, writer);
            }
        }
    }
}
