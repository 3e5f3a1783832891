/*
 * Record of an unsigned item_id in protobuf field 1, an unsigned num in field 2 and a list of
 * unsigned players in repeated field 3, used as an element of WorldBossRoll.items. Read stores the
 * scalars by tag and accepts field 3 either as separate varint entries or as one packed
 * length-delimited block. Other tags go through LuaProtoUtility into the Lua table extend. Write
 * emits the nonzero scalars and then each player as its own varint entry.
 */
namespace game_common.net_msg {
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorldBossRollItem")]
	public class WorldBossRollItem : global::ProtoBuf.Net.Msg {
		public XLua.LuaTable extend = null;
        public WorldBossRollItem()
        {
			MsgId = 2105396427;
        }
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint item_id;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint num;
		
		[global::ProtoBuf.ProtoMember(3, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<uint> players = new global::System.Collections.Generic.List<uint>();
  
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // extend is reset on each decode, but players is never cleared in Read. Decoding into
            // an instance that already holds players appends to them.
            this.extend = null;
            for(int tag = reader.ReadFieldHeader(); tag > 0; tag = reader.ReadFieldHeader())
            {
                switch (tag)
                {
                    case 1:
                        item_id = reader.ReadUInt32();
                        break;
                    case 2:
                        num = reader.ReadUInt32();
                        break;
                    case 3:
                        // A String wire type means the packed form, and any other wire type is
                        // handled as the unpacked form.
                        if(reader.WireType != global::ProtoBuf.WireType.String)
                        {
                            // The do-while reads the current value first, then keeps reading while
                            // the next header is also field 3. Players 4 and 4 arriving unpacked
                            // add two entries, duplicates included.
                            int read_field_tag = reader.FieldNumber;
                            do
                                players.Add(reader.ReadUInt32());
                            while (reader.TryReadFieldHeader(read_field_tag));
                        } else
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // HasSubValue stays true until the packed block's bytes are used up,
                            // so an empty block adds nothing.
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                                players.Add(reader.ReadUInt32());
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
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
            if (item_id != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(item_id, writer);
            }
            if (num != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
            }
            if(players != null)
            {
                foreach (uint item in players)
                {
                    // Output is always unpacked, even if the input arrived packed.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(item, writer);
                }
            }
        }
    }
}
