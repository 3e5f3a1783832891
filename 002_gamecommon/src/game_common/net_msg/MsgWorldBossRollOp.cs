/*
 * Message with three unsigned values, roll_uid, item_id and op, as protobuf fields 1 to 3. Read
 * assigns each from its matching tag in whatever order the tags arrive and routes other tags
 * through LuaProtoUtility into the Lua table extend. Write emits the three in tag order, skipping
 * any that are zero, so setting all three to 0 produces an empty body.
 */
namespace game_common.net_msg {
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgWorldBossRollOp")]
	public class MsgWorldBossRollOp : global::ProtoBuf.Net.Msg {
		public XLua.LuaTable extend = null;
        public MsgWorldBossRollOp()
        {
			MsgId = 2842564933;
        }
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roll_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint roll_uid;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint item_id;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"op", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint op;
  
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Only extend is reset here. roll_uid, item_id and op keep their prior values when
            // their tags are absent.
            this.extend = null;
            for(int tag = reader.ReadFieldHeader(); tag > 0; tag = reader.ReadFieldHeader())
            {
                // A repeated tag overwrites the earlier value, so the last occurrence wins.
                switch (tag)
                {
                    case 1:
                        roll_uid = reader.ReadUInt32();
                        break;
                    case 2:
                        item_id = reader.ReadUInt32();
                        break;
                    case 3:
                        op = reader.ReadUInt32();
                        break;
                    default:
                        {
                            // The Lua environment is needed only for tags outside 1 to 3, and
                            // extend is built from MsgId the first time one of them appears.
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
            if (roll_uid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(roll_uid, writer);
            }
            if (item_id != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(item_id, writer);
            }
            // For example, roll_uid 7, item_id 0 and op 2 write field 1 and field 3 only.
            if (op != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(op, writer);
            }
        }
    }
}
