/*
 * Decodes and encodes a nine-field protobuf message into public fields using protobuf-net's
 * ProtoReader and ProtoWriter directly. During Read, fields 1 to 9 go to their members. Any other
 * field number is handed, together with MsgId, to LuaProtoUtility, which files it in the extend
 * Lua table; that table is created on the first such field. Write sends members 1 to 9 in
 * ascending order and leaves out those equal to 0 or "". Read and Write depend on sharing one
 * numbering.
 */
using System;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    [global::System.Serializable,ProtoContract(Name=@"tbllog_user_friend")]
    public class tbllog_user_friend : ProtoBuf.Net.Msg
    {
	
	    /// <summary>
	    /// Lua table of fields that Read could not match. It is null when none arrived in the last
	    /// Read, so check it before use.
	    /// </summary>
	    public LuaTable extend;
	    
        public tbllog_user_friend()
        {
            // Set once here; Read passes it when creating extend and when reading each extra
            // field.
            MsgId = 543776095;
        }

        public override void Read(ProtoReader reader)
        {
	    // Reset so that extras from a previous decode into this object do not survive. Known
	    // members are not reset, so a field missing from the stream keeps its earlier value.
	    extend =null;
	    	
            // ReadFieldHeader yields 0 at the end of the message, which ends the loop. Field order
            // on the wire does not matter here.
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        id = reader.ReadUInt32();
                        break;
                    case 2:
                        opt_role_id = reader.ReadInt32();
                        break;
                    case 3:
                        role_id = reader.ReadInt32();
                        break;
                    case 4:
                        // opt is unsigned; it must stay ReadUInt32 here and WriteUInt32 in Write.
                        opt = reader.ReadUInt32();
                        break;
                    case 5:
                        opt_role_friend_number = reader.ReadInt32();
                        break;
                    case 6:
                        opt_role_black_number = reader.ReadInt32();
                        break;
                    case 7:
                        happend_time = reader.ReadInt32();
                        break;
                    case 8:
                        log_time = reader.ReadInt32();
                        break;
                    case 9:
                        device = reader.ReadString();
                        break;
                    default:
			// Handles every field number outside 1 to 9. This is the only place the LuaManager
			// singleton is used, so decoding a message of known fields needs no Lua state.
			LuaEnv lua = LuaManager.Instance.LuaEnv;
			if(extend == null) {
			    // Created once, on the first unknown field, then reused. A message with fields 11
			    // and 14 gives one table holding both.
			    extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
			}
			// The value must be taken from the reader here as well as stored under its number,
			// since ProtoReader will not read the next header while a field's value is still
			// pending.
			LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, reader.FieldNumber);
                        break;
                }
            }
        }
        /// <summary>
        /// Each header written here must use the same number and wire type as the matching case in
        /// Read.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            // A zero id is omitted. On reading, the member stays at its prior value, 0 for a new
            // instance.
            if (this.id != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.id, writer);
            }

            if (this.opt_role_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.opt_role_id, writer);
            }

            if (this.role_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.role_id, writer);
            }

            if (this.opt != default(uint))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.opt, writer);
            }

            // A negative count such as -1 becomes a ten-byte sign-extended varint; 3 takes a
            // single byte.
            if (this.opt_role_friend_number != default(int))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.opt_role_friend_number, writer);
            }

            if (this.opt_role_black_number != default(int))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.opt_role_black_number, writer);
            }

            if (this.happend_time != default(int))
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.happend_time, writer);
            }

            if (this.log_time != default(int))
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.log_time, writer);
            }

	    // A device of "" is skipped like a zero number.
	    if (device != "")
	    {
                    ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                    ProtoWriter.WriteString(device, writer);
	    }

        }

		/// <summary>
		/// These numbers repeat the layout coded in Read and Write, so keep all three in step.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public uint id;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"opt_role_id", DataFormat = DataFormat.TwosComplement)]
		public int opt_role_id;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
		public int role_id;

		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(4, IsRequired = false, Name=@"opt", DataFormat = DataFormat.TwosComplement)]
		public uint opt;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(5, IsRequired = false, Name=@"opt_role_friend_number", DataFormat = DataFormat.TwosComplement)]
		public int opt_role_friend_number;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(6, IsRequired = false, Name=@"opt_role_black_number", DataFormat = DataFormat.TwosComplement)]
		public int opt_role_black_number;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(7, IsRequired = false, Name=@"happend_time", DataFormat = DataFormat.TwosComplement)]
		public int happend_time;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(8, IsRequired = false, Name=@"log_time", DataFormat = DataFormat.TwosComplement)]
		public int log_time;

		[global::System.ComponentModel.DefaultValue("")]
		[ProtoMember(9, IsRequired = false, Name=@"device", DataFormat = DataFormat.Default)]
		public string device = "";
	
    }
}
