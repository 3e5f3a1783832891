/*
 * Carries a seven-field protobuf message as public fields, with hand-written Read and Write built
 * on protobuf-net's ProtoReader and ProtoWriter. Read fills fields 1 to 7 by number and passes any
 * other number to LuaProtoUtility. That helper stores it in the extend Lua table, which is created
 * on demand and tagged with this class's MsgId. Write puts out the non-default members in field
 * order 1 to 7 and writes nothing for zero or empty values.
 */
using System;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    [global::System.Serializable,ProtoContract(Name=@"tbllog_merry")]
    public class tbllog_merry : ProtoBuf.Net.Msg
    {
	
	    /// <summary>
	    /// Assigned only when an unrecognised field arrives, so callers must expect null after
	    /// decoding an ordinary message.
	    /// </summary>
	    public LuaTable extend;
	    
        public tbllog_merry()
        {
            MsgId = 65780984;
        }

        public override void Read(ProtoReader reader)
        {
	    // Stops extras from a previous decode into this object leaking into this one. The seven
	    // known fields keep their old values until the stream overwrites them.
	    extend =null;
	    	
            // Ends when ReadFieldHeader yields 0 at the end of the message; numbers may come in
            // any order.
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        id = reader.ReadUInt32();
                        break;
                    case 2:
                        man_role_id = reader.ReadInt32();
                        break;
                    case 3:
                        woman_role_id = reader.ReadInt32();
                        break;
                    case 4:
                        opt = reader.ReadUInt32();
                        break;
                    case 5:
                        happend_time = reader.ReadInt32();
                        break;
                    case 6:
                        log_time = reader.ReadInt32();
                        break;
                    case 7:
                        device = reader.ReadString();
                        break;
                    default:
			// Any number other than 1 to 7 lands here. The LuaManager singleton is consulted only
			// on this path.
			LuaEnv lua = LuaManager.Instance.LuaEnv;
			if(extend == null) {
			    // Built once per Read and shared by every later unknown field in the same message.
			    extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
			}
			// Stores the field under its number in extend. The call must also move the reader past
			// the value, since ProtoReader will not return another header while the current field
			// is unread.
			LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, reader.FieldNumber);
                        break;
                }
            }
        }
        /// <summary>
        /// Each number and wire type here must agree with the matching case in Read.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            // A zero id emits nothing, and a reader then leaves the field at its prior value,
            // which is 0 for a new object.
            if (this.id != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.id, writer);
            }

            if (this.man_role_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.man_role_id, writer);
            }

            if (this.woman_role_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.woman_role_id, writer);
            }

            // Unsigned on both sides, so an opt of 4000000000 is written and read back unchanged.
            if (this.opt != default(uint))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.opt, writer);
            }

            if (this.happend_time != default(int))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.happend_time, writer);
            }

            if (this.log_time != default(int))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.log_time, writer);
            }

	    // An empty device is omitted in the same way as a zero number.
	    if (device != "")
	    {
                    ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                    ProtoWriter.WriteString(device, writer);
	    }

        }

		/// <summary>
		/// These field numbers must stay identical to those in Read and Write.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public uint id;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"man_role_id", DataFormat = DataFormat.TwosComplement)]
		public int man_role_id;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"woman_role_id", DataFormat = DataFormat.TwosComplement)]
		public int woman_role_id;

		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(4, IsRequired = false, Name=@"opt", DataFormat = DataFormat.TwosComplement)]
		public uint opt;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(5, IsRequired = false, Name=@"happend_time", DataFormat = DataFormat.TwosComplement)]
		public int happend_time;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(6, IsRequired = false, Name=@"log_time", DataFormat = DataFormat.TwosComplement)]
		public int log_time;

		[global::System.ComponentModel.DefaultValue("")]
		[ProtoMember(7, IsRequired = false, Name=@"device", DataFormat = DataFormat.Default)]
		public string device = "";
	
    }
}
