/*
 * Message pairing an unsigned id, protobuf field 1, with a list of WorldBossKillInfo records in
 * repeated field 2. Read loops over headers until tag 0 and stores id directly. It collects each
 * consecutive run of field-2 entries into kills, parsing each with a new WorldBossKillInfo inside
 * a sub-item. Other tags go through LuaProtoUtility into the Lua table extend. Write sends id when
 * it is nonzero, then one length-delimited entry per element of kills.
 */
namespace game_common.net_msg {
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgWorldBossKillInfo")]
	public class MsgWorldBossKillInfo : global::ProtoBuf.Net.Msg {
		public XLua.LuaTable extend = null;
        public MsgWorldBossKillInfo()
        {
			MsgId = 1977734757;
        }
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id;
		
		[global::ProtoBuf.ProtoMember(2, Name=@"kills", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::game_common.net_msg.WorldBossKillInfo> kills = new global::System.Collections.Generic.List<global::game_common.net_msg.WorldBossKillInfo>();
  
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Reset at each decode. id is not reset and keeps its old value when field 1 is
            // absent.
            this.extend = null;
            for(int tag = reader.ReadFieldHeader(); tag > 0; tag = reader.ReadFieldHeader())
            {
                switch (tag)
                {
                    case 1:
                        id = reader.ReadUInt32();
                        break;
                    case 2:
                    {
                        // The field number, 2 here, is held so the do-while loop stops at the
                        // first header that belongs to another field.
                        int read_field_tag = reader.FieldNumber;
                        // Because the list is cleared at the start of each run, kills entries
                        // split by another field keep only the last run.
                        kills.Clear();
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::game_common.net_msg.WorldBossKillInfo subBuilder = new global::game_common.net_msg.WorldBossKillInfo();
                            subBuilder.Read(reader);
                            kills.Add(subBuilder);
                            // EndSubItem restores the outer message's limit, and this must happen
                            // before TryReadFieldHeader reads the next header.
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                            while (reader.TryReadFieldHeader(read_field_tag));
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
            if (id != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
            }
            // kills starts as an empty list, so this check only matters if a caller assigns null.
            // An empty list writes no field 2.
            if(kills != null)
            {
                foreach (global::game_common.net_msg.WorldBossKillInfo item in kills)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken sub_token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(sub_token, writer);
                }
            }
        }
    }
}
