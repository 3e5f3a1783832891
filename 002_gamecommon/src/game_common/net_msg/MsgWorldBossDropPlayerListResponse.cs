/*
 * Response holding a list of WorldBossDropAwardObj entries as repeated length-delimited protobuf
 * field 1. Read gathers each run of consecutive field-1 entries into obj_list, parsing every entry
 * with its own Read inside a sub-item. Other tags go through LuaProtoUtility into the Lua table
 * extend. Write emits one field-1 entry per list element, so an empty list writes nothing.
 */
namespace game_common.net_msg {
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgWorldBossDropPlayerListResponse")]
	public class MsgWorldBossDropPlayerListResponse : global::ProtoBuf.Net.Msg {
		public XLua.LuaTable extend = null;
        public MsgWorldBossDropPlayerListResponse()
        {
			MsgId = 1592788139;
        }
		
		[global::ProtoBuf.ProtoMember(1, Name=@"obj_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::game_common.net_msg.WorldBossDropAwardObj> obj_list = new global::System.Collections.Generic.List<global::game_common.net_msg.WorldBossDropAwardObj>();
  
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            for(int tag = reader.ReadFieldHeader(); tag > 0; tag = reader.ReadFieldHeader())
            {
                switch (tag)
                {
                    case 1:
                    {
                        // The current field number is kept so TryReadFieldHeader below keeps
                        // consuming entries only while the next header has the same number.
                        int read_field_tag = reader.FieldNumber;
                        // The list is emptied when a run of field 1 begins. If other fields
                        // interrupt the entries, the next run clears it again and only that run's
                        // entries remain.
                        obj_list.Clear();
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // A fresh object is made for each entry, so no element shares state
                            // with another element or with earlier contents.
                            global::game_common.net_msg.WorldBossDropAwardObj subBuilder = new global::game_common.net_msg.WorldBossDropAwardObj();
                            subBuilder.Read(reader);
                            obj_list.Add(subBuilder);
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
            if(obj_list != null)
            {
                foreach (global::game_common.net_msg.WorldBossDropAwardObj item in obj_list)
                {
                    // Each element is written with its own header and length prefix, so three
                    // elements produce three field-1 entries.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken sub_token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(sub_token, writer);
                }
            }
        }
    }
}
