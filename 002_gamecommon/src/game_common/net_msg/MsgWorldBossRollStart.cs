/*
 * Message with an unsigned roll_uid in protobuf field 1 and a list of unsigned items in repeated
 * field 2. Read accepts field 2 in two forms and appends every value to items: unpacked, as
 * separate varint entries, or packed, as one length-delimited block of varints. Other tags go
 * through LuaProtoUtility into the Lua table extend. Write always uses the unpacked form.
 */
namespace game_common.net_msg {
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgWorldBossRollStart")]
	public class MsgWorldBossRollStart : global::ProtoBuf.Net.Msg {
		public XLua.LuaTable extend = null;
        public MsgWorldBossRollStart()
        {
			MsgId = 2434568517;
        }
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roll_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint roll_uid;
		
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<uint> items = new global::System.Collections.Generic.List<uint>();
  
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // extend is reset on each decode, but items is not cleared here or below, so decoding
            // into a used instance appends to its existing values.
            this.extend = null;
            for(int tag = reader.ReadFieldHeader(); tag > 0; tag = reader.ReadFieldHeader())
            {
                switch (tag)
                {
                    case 1:
                        roll_uid = reader.ReadUInt32();
                        break;
                    case 2:
                        // Wire type String marks the packed form. Any other wire type is read as
                        // one unpacked varint followed by more entries with the same field number.
                        if(reader.WireType != global::ProtoBuf.WireType.String)
                        {
                            int read_field_tag = reader.FieldNumber;
                            do
                                items.Add(reader.ReadUInt32());
                            while (reader.TryReadFieldHeader(read_field_tag));
                        } else
                        {
                            // In the packed form the sub-item bounds the block, and HasSubValue
                            // reports whether values remain inside it.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                                items.Add(reader.ReadUInt32());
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
            if (roll_uid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(roll_uid, writer);
            }
            if(items != null)
            {
                foreach (uint item in items)
                {
                    // Every element gets its own field-2 header, so items 5 and 9 become two
                    // separate varint entries rather than one packed block.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(item, writer);
                }
            }
        }
    }
}
