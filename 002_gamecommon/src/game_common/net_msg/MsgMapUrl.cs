/*
 * Holds six protobuf fields: two unsigned ids, three signed integers and a nested Point3 position,
 * numbered 1 to 6. Read and Write use the same field numbers and wire types, so a value written by
 * Write comes back through Read into the same member. Field numbers outside 1 to 6 are passed to
 * LuaProtoUtility with the extend Lua table, which Read builds only when it meets the first such
 * field.
 */
namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgMapUrl")]
    public class MsgMapUrl : global::ProtoBuf.Net.Msg
    {
        public MsgMapUrl()
        {
            MsgId = 2281275480u;
        }
        
        /// <summary>
        /// Stays null unless the most recent Read met at least one field number that this class has
        /// no member for.
        /// </summary>
        public global::XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mapid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mapid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Point3 pos;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"errcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int errcode;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"issprite", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int issprite;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sceneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sceneid;
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Reset first so a reused instance does not keep extra fields from an earlier Read.
            // The six declared members are not reset, so a field absent from the new stream keeps
            // its old value.
            this.extend = null;
            int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
                switch (fieldNumber)
				{
                    case 1:
                        playerid = reader.ReadUInt32();
                        break;
                    case 2:
                        mapid = reader.ReadInt32();
                        break;
                    case 3:
					     // Field 3 is a length-prefixed nested message. StartSubItem confines the
					     // reader to that span and returns a token, and EndSubItem takes the token
					     // back to resume the outer fields, so the two calls must stay paired
					     // around pos.Read. An existing pos object is filled in place rather than
					     // replaced.
					     var sub = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (pos == null)
                            pos = new Point3();
                        pos.Read(reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(sub, reader);
                        break;
                    case 4:
                        errcode = reader.ReadInt32();
                        break;
                    case 5:
                        issprite = reader.ReadInt32();
                        break;
                    case 6:
                        sceneid = reader.ReadUInt32();
                        break;
                    default:
									// ReadFieldItem gets the table, this message's MsgId and the
									// field number. It has to consume the field's payload so that
									// the next ReadFieldHeader lands on a real header.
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
            // Members equal to their default (0, or a null pos) are left out. For example,
            // playerid 0 with mapid 12 writes only the field 2 header and the varint 12, and Read
            // then leaves playerid at 0 on a new object.
            if (playerid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
            if (mapid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(mapid, writer);
            }
            if (pos != null)
            {
                // WireType.String is the length-delimited wire type used for nested messages. The
                // token from StartSubItem lets EndSubItem settle the length prefix once pos.Write
                // has written the point's own fields.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                var posToken = global::ProtoBuf.ProtoWriter.StartSubItem(pos, writer);
                pos.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(posToken, writer);
            }
            if (errcode != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(errcode, writer);
            }
            if (issprite != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(issprite, writer);
            }
            if (sceneid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(sceneid, writer);
            }
        }
          
    }
}
