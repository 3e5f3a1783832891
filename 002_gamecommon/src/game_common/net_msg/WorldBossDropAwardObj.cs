/*
 * Record of three values: unsigned boss_uid and obj_uid in protobuf fields 1 and 2, and a signed
 * team_id in field 3. It is used as a nested list entry by MsgWorldBossDropPlayerListResponse.
 * Read fills the fields by tag and sends other tags through LuaProtoUtility into the Lua table
 * extend. Write emits each nonzero value as a varint in tag order.
 */
namespace game_common.net_msg {
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorldBossDropAwardObj")]
	public class WorldBossDropAwardObj : global::ProtoBuf.Net.Msg {
		public XLua.LuaTable extend = null;
        public WorldBossDropAwardObj()
        {
			// MsgId is set even when the object is read as a list element, and it is what
			// LuaProtoUtility receives for this record's unknown tags.
			MsgId = 622751764;
        }
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"boss_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint boss_uid;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"obj_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint obj_uid;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int team_id;
  
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // extend is reset at each decode. The three known fields are not, so absent tags leave
            // old values in place.
            this.extend = null;
            for(int tag = reader.ReadFieldHeader(); tag > 0; tag = reader.ReadFieldHeader())
            {
                switch (tag)
                {
                    case 1:
                        boss_uid = reader.ReadUInt32();
                        break;
                    case 2:
                        obj_uid = reader.ReadUInt32();
                        break;
                    case 3:
                        // team_id is the only signed field here and is read with ReadInt32 to
                        // match the WriteInt32 below.
                        team_id = reader.ReadInt32();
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
            if (boss_uid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(boss_uid, writer);
            }
            if (obj_uid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(obj_uid, writer);
            }
            if (team_id != 0)
            {
                // A negative team_id is written as a plain varint, not a zigzag one, and so takes
                // ten bytes. For example, -1 is written that way and still reads back as -1
                // through ReadInt32.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(team_id, writer);
            }
        }
    }
}
