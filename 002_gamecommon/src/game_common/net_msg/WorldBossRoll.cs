/*
 * Record holding an unsigned id in protobuf field 1, a list of WorldBossRollItem entries in
 * repeated field 2 and an unsigned boss_id in field 3. Read dispatches on each tag until the
 * reader returns 0. Scalars are stored directly, and each consecutive run of field-2 entries is
 * parsed into new WorldBossRollItem objects inside sub-items. Unknown tags go through
 * LuaProtoUtility into the Lua table extend. Write emits id, then every element of items, then
 * boss_id, leaving out zero scalars.
 */
namespace game_common.net_msg {
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorldBossRoll")]
	public class WorldBossRoll : global::ProtoBuf.Net.Msg {
		public XLua.LuaTable extend = null;
        public WorldBossRoll()
        {
			MsgId = 2271065353;
        }
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id;
		
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::game_common.net_msg.WorldBossRollItem> items = new global::System.Collections.Generic.List<global::game_common.net_msg.WorldBossRollItem>();
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"boss_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint boss_id;
  
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Only extend is reset. id, items and boss_id carry over from any earlier decode
            // unless the input sets them.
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
                        // Holding the field number lets the do-while consume adjacent item entries
                        // and stop as soon as the next header belongs to field 3 or another field.
                        int read_field_tag = reader.FieldNumber;
                        // Each run of field 2 replaces the list, so items split by another field
                        // keep only the last run's entries.
                        items.Clear();
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::game_common.net_msg.WorldBossRollItem subBuilder = new global::game_common.net_msg.WorldBossRollItem();
                            subBuilder.Read(reader);
                            items.Add(subBuilder);
                            // EndSubItem must run before TryReadFieldHeader so the next header is
                            // read from the enclosing record, not from the finished item.
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                            while (reader.TryReadFieldHeader(read_field_tag));
                        break;
                    }
                    case 3:
                        boss_id = reader.ReadUInt32();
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
            if(items != null)
            {
                foreach (global::game_common.net_msg.WorldBossRollItem item in items)
                {
                    // Items are written unpacked, one length-delimited entry per element. Each
                    // entry wraps the item's own Write between StartSubItem and EndSubItem.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken sub_token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(sub_token, writer);
                }
            }
            if (boss_id != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(boss_id, writer);
            }
        }
    }
}
