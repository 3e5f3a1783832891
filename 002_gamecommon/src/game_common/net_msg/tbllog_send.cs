/*
 * Represents a protobuf message of nine numbered fields, decoded and encoded by hand with
 * protobuf-net. Read dispatches on each field number: 1 to 9 set the matching public member. Any
 * other number is stored through LuaProtoUtility in the extend Lua table, which is created the
 * first time such a field appears and is tied to this class's MsgId. Write walks members 1 to 9 in
 * order and skips each one still at 0 or "". An instance with every number 0 and device empty
 * therefore writes no bytes.
 */
using System;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    [global::System.Serializable,ProtoContract(Name=@"tbllog_send")]
    public class tbllog_send : ProtoBuf.Net.Msg
    {
	
	    /// <summary>
	    /// Collects unrecognised fields as a Lua table; null unless the last Read met at least one
	    /// such field.
	    /// </summary>
	    public LuaTable extend;
	    
        public tbllog_send()
        {
            // Constant for this class and handed to every Lua helper call that Read makes.
            MsgId = 4031859837;
        }

        public override void Read(ProtoReader reader)
        {
	    // Discards extras left from an earlier Read into this instance. The nine known members are
	    // not cleared, so one missing from the stream keeps its earlier value.
	    extend =null;
	    	
            // Runs until ReadFieldHeader returns 0 at the end of the message. A number seen twice
            // keeps the later value.
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        id = reader.ReadUInt32();
                        break;
                    case 2:
                        gain_role_id = reader.ReadInt32();
                        break;
                    case 3:
                        send_role_id = reader.ReadInt32();
                        break;
                    case 4:
                        gain_role_remain = reader.ReadInt32();
                        break;
                    case 5:
                        activity_id = reader.ReadInt32();
                        break;
                    case 6:
                        // type is read as unsigned, which must match the WriteUInt32 used for
                        // field 6 in Write.
                        type = reader.ReadUInt32();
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
			// Taken for every field number this switch does not list, such as 10 or 20. The Lua
			// environment is fetched only then.
			LuaEnv lua = LuaManager.Instance.LuaEnv;
			if(extend == null) {
			    // Made at most once per Read, so fields 10 and 20 in one message end up in the
			    // same table.
			    extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
			}
			// Besides storing the value under reader.FieldNumber, the call has to consume it from
			// the stream, because ProtoReader expects every field's value to be read before the
			// next header.
			LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, reader.FieldNumber);
                        break;
                }
            }
        }
        /// <summary>
        /// Field numbers and wire types must mirror the cases in Read; a mismatch makes a value
        /// come back in another member or in extend.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            // Zero is not written. The reader then leaves id unchanged, which gives 0 on a new
            // instance.
            if (this.id != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.id, writer);
            }

            if (this.gain_role_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.gain_role_id, writer);
            }

            if (this.send_role_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.send_role_id, writer);
            }

            // A negative gain_role_remain such as -5 is written as a ten-byte varint under
            // protobuf's sign extension, whereas 5 needs one byte.
            if (this.gain_role_remain != default(int))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.gain_role_remain, writer);
            }

            if (this.activity_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.activity_id, writer);
            }

            // Unsigned on both sides, so a type above int.MaxValue is preserved.
            if (this.type != default(uint))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.type, writer);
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

	    // An empty device string, like any zero number, produces no field.
	    if (device != "")
	    {
                    ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                    ProtoWriter.WriteString(device, writer);
	    }

        }

		/// <summary>
		/// Field numbers in these attributes must stay aligned with Read and Write.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public uint id;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"gain_role_id", DataFormat = DataFormat.TwosComplement)]
		public int gain_role_id;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"send_role_id", DataFormat = DataFormat.TwosComplement)]
		public int send_role_id;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name=@"gain_role_remain", DataFormat = DataFormat.TwosComplement)]
		public int gain_role_remain;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(5, IsRequired = false, Name=@"activity_id", DataFormat = DataFormat.TwosComplement)]
		public int activity_id;

		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(6, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		public uint type;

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
