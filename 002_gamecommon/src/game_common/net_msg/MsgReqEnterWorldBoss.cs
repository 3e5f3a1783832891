/*
 * Builds and parses a request carrying two unsigned values, id and type, as protobuf fields 1 and
 * 2, through hand-written Read and Write overrides of the Msg base. Read loops over field headers
 * until the reader returns tag 0. It stores known tags in the public fields and passes any other
 * tag to LuaProtoUtility, which records it in the Lua table extend. Write emits only nonzero
 * fields and never emits extend, so unknown fields captured on read are not written out again.
 */
namespace game_common.net_msg {
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgReqEnterWorldBoss")]
	public class MsgReqEnterWorldBoss : global::ProtoBuf.Net.Msg {
		public XLua.LuaTable extend = null;
        public MsgReqEnterWorldBoss()
        {
			MsgId = 3379216583;
        }
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type;
  
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Reset first so unknown fields from an earlier decode of this instance do not
            // survive. id and type are not reset, so a field absent from the input keeps its old
            // value.
            this.extend = null;
            for(int tag = reader.ReadFieldHeader(); tag > 0; tag = reader.ReadFieldHeader())
            {
                switch (tag)
                {
                    case 1:
                        id = reader.ReadUInt32();
                        break;
                    case 2:
                        type = reader.ReadUInt32();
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
            if (id != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
            }
            if (type != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(type, writer);
            }
        }
    }
}
