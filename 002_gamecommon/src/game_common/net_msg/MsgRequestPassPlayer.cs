/*
 * Carries a signed integer, a target Point3 and another signed integer as protobuf fields 1 to 3.
 * Read takes the integers directly and reads the point as a nested sub-message into to_pos. Write
 * emits the same fields in field-number order and omits any that still hold their default. Unknown
 * field numbers are collected in the extend Lua table.
 */
namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestPassPlayer")]
    public class MsgRequestPassPlayer : global::ProtoBuf.Net.Msg
    {
        public MsgRequestPassPlayer()
        {
            MsgId = 2265864821u;
        }
        
        public global::XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int map_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"to_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Point3 to_pos;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"to_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int to_type;
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
                switch (fieldNumber)
				{
                    case 1:
                        map_id = reader.ReadInt32();
                        break;
                    case 2:
					     // StartSubItem and EndSubItem bracket the nested Point3 so the reader
					     // stays within its length prefix. EndSubItem takes the token back and
					     // returns the reader to the outer message's fields.
					     var sub = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // When to_pos is already set, its object is filled in place. A stream
                        // without field 2 leaves to_pos null on a new instance, so code reading it
                        // has to allow for null.
                        if (to_pos == null)
                            to_pos = new Point3();
                        to_pos.Read(reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(sub, reader);
                        break;
                    case 3:
                        to_type = reader.ReadInt32();
                        break;
                    default:
									var env = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
									LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, this.extend, MsgId, fieldNumber);
                        break;
                }
            }
        }
        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (map_id != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(map_id, writer);
            }
            // A null to_pos writes no field 2, matching the DefaultValue(null) declared on it. A
            // point at the origin is still written, because only null is treated as absent.
            if (to_pos != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                var toToken = global::ProtoBuf.ProtoWriter.StartSubItem(to_pos, writer);
                to_pos.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(toToken, writer);
            }
            if (to_type != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(to_type, writer);
            }
        }
          
    }
}
