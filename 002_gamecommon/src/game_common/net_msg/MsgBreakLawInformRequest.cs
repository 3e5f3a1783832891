/*
 * A protobuf message carrying a break-law ID, a uid string, a type, a reason ID and a context
 * string, with Read and Write written by hand. Write omits fields equal to their defaults, which
 * are 0 or the empty string. Read sends any field number other than 1–5 to LuaProtoUtility, which
 * stores it in the Lua table extend.
 */
using System;
using System.ComponentModel;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgBreakLawInformRequest")]
	public class MsgBreakLawInformRequest : global::ProtoBuf.Net.Msg
	{
		/// <summary>
		/// MsgId matches the ID that BreakLawInform_register passes to MsgFactory for this type.
		/// </summary>
		public MsgBreakLawInformRequest()
		{
			this.MsgId = 1085213759;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"break_law_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint break_law_id;
		
		/// <summary>
		/// Initialized to the empty string so that Write's comparison with "" leaves an unset uid
		/// out of the output.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"break_law_uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string break_law_uid = "";
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type;
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"reason_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int reason_id;
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string context = "";
		
		/// <summary>
		/// Holds fields numbered outside 1–5. Read resets it to null and creates it on the first
		/// unknown field.
		/// </summary>
		public XLua.LuaTable extend;

        //----------------------------------------------------------------------
        public override void Read(ProtoReader reader)
        {
            // Clearing extend first keeps unknown fields from an earlier decode out of this one.
            // Known fields missing from the stream keep their prior values.
            extend = null;
            int num;
            // Yields field numbers until ReadFieldHeader returns 0 or less at the end of the
            // message.
            while (((num = reader.ReadFieldHeader()) > 0))
            {
                switch (num)
                {
                    case 1:
                        break_law_id = reader.ReadUInt32();
                        break;
                    case 2:
                        // Strings are length-delimited, which matches the WireType.String header
                        // that Write uses for fields 2 and 5.
                        break_law_uid = reader.ReadString();
                        break;
                    case 3:
                        type = reader.ReadInt32();
                        break;
                    case 4:
                        reason_id = reader.ReadInt32();
                        break;
                    case 5:
                        context = reader.ReadString();
                        break;
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes fields in ascending number order, each only when non-default. For example, type 2
        /// with everything else at its default produces a single varint field 3.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (break_law_id != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(break_law_id, writer);
            }
            // String != compares contents, so " " is written while "" is not.
            if (break_law_uid != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(break_law_uid, writer);
            }
            if (type != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            }
            if (reason_id != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(reason_id, writer);
            }
            if (context != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(context, writer);
            }
        }
	}
}
