/*
 * Request message naming an NPC and a dungeon by two unsigned ids: npc_uid as field 1 and
 * dungeon_uid as field 2. Read fills those fields from matching tags and hands any other tag to
 * LuaProtoUtility, which adds it to the Lua table extend. Write emits each id only when it is
 * nonzero and ignores extend.
 */
namespace game_common.net_msg {
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestJoinNpcDungeon")]
	public class MsgRequestJoinNpcDungeon : global::ProtoBuf.Net.Msg {
		public XLua.LuaTable extend = null;
        public MsgRequestJoinNpcDungeon()
        {
			MsgId = 3266920256;
        }
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"npc_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint npc_uid;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dungeon_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dungeon_uid;
  
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Cleared at the start of each decode. npc_uid and dungeon_uid are not cleared, so a
            // reused instance keeps old ids for fields missing from the new input.
            this.extend = null;
            for(int tag = reader.ReadFieldHeader(); tag > 0; tag = reader.ReadFieldHeader())
            {
                switch (tag)
                {
                    case 1:
                        npc_uid = reader.ReadUInt32();
                        break;
                    case 2:
                        dungeon_uid = reader.ReadUInt32();
                        break;
                    default:
                        {
                            XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                // Created from MsgId on the first unknown tag. Later unknown tags
                                // in the same decode go into this one table.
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
            if (npc_uid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(npc_uid, writer);
            }
            // Fields are written in tag order, 1 then 2, each as a varint.
            if (dungeon_uid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(dungeon_uid, writer);
            }
        }
    }
}
