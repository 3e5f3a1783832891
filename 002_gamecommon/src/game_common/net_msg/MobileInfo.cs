/*
 * Defines a protobuf message with nine optional string fields, numbered 1 to 9, and hand-written
 * Read and Write methods that encode and decode them by field number. Read walks the field headers
 * until the reader reports none left and stores each known field. Any other field number is handed
 * to LuaProtoUtility, which collects it in the extend Lua table, passing along MsgId. Write emits
 * only the fields that differ from the empty string, in field-number order, and never writes
 * extend. MobileInfoHelper copies these fields, and MsgLoginLogRequest nests this message as its
 * field 2.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using XLua;

namespace game_common.net_msg
{
	[global::ProtoBuf.ProtoContract(Name = @"MobileInfo")]
	[Serializable]
	public class MobileInfo : ProtoBuf.Net.Msg
	{
       
        /// <summary>
        /// Stamps each instance with its fixed message id. Read passes MsgId on to the
        /// LuaProtoUtility calls that handle unknown fields.
        /// </summary>
        public MobileInfo() { this.MsgId = 2992390169U; } 
        /// <summary>
        /// Holds fields whose numbers are outside 1 to 9. It stays null unless Read meets such a
        /// field, and it is reset to null at the start of every Read.
        /// </summary>
        public global::XLua.LuaTable extend;
        
		/// <summary>
		/// Each field defaults to "" and is not required. DefaultValue("") matches Write's rule of
		/// skipping empty strings, so an empty value and an absent field look the same on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"did", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string did = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"os", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string os = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"os_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string os_version = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string device = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"device_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string device_type = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"screen", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string screen = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mobile_network_operators", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mobile_network_operators = "";
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"networking_mode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string networking_mode = "";
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"client_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string client_version = "";


        /// <summary>
        /// Fills this instance in place. Fields absent from the stream keep whatever value the
        /// object already had, so a reused object is not cleared, apart from extend. If a field
        /// number appears twice, the later value wins.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num;
            // ReadFieldHeader returns the next field number, and 0 when the message or sub-item
            // has no more fields, which ends the loop.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        did= reader.ReadString();
                        break;
                    case 2:
                        os= reader.ReadString();
                        break;
                    case 3:
                        os_version= reader.ReadString();
                        break;
                    case 4:
                        device= reader.ReadString();
                        break;
                    case 5:
                        device_type= reader.ReadString();
                        break;
                    case 6:
                        screen= reader.ReadString();
                        break;
                    case 7:
                        mobile_network_operators= reader.ReadString();
                        break;
                    case 8:
                        networking_mode= reader.ReadString();
                        break;
                    case 9:
                        client_version= reader.ReadString();
                        break;
                    // Any other field number, for example 12, is passed to the Lua path instead of
                    // being skipped here.
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        // The table is created at most once per Read, on the first unknown field.
                        // Later unknown fields in the same Read are added to that same table.
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                        break;
                }
            }
        }
        /// <summary>
        /// Writes fields 1 to 9 in ascending order, each as a length-delimited header followed by
        /// the string. A field equal to "" is left out, so an all-empty object writes nothing. For
        /// example, setting only os = "x" yields a single field-2 entry.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.did != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.did, writer);
            }
            if (this.os != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.os, writer);
            }
            if (this.os_version != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.os_version, writer);
            }
            if (this.device != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.device, writer);
            }
            if (this.device_type != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.device_type, writer);
            }
            if (this.screen != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.screen, writer);
            }
            if (this.mobile_network_operators != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.mobile_network_operators, writer);
            }
            if (this.networking_mode != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.networking_mode, writer);
            }
            if (this.client_version != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.client_version, writer);
            }
        }
	}
	
}
