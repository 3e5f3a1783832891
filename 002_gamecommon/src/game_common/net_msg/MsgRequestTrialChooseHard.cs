/*
 * Encodes and decodes a request with one signed int hardtype as protobuf field 1, and sends
 * unrecognised field numbers to a lazily created Lua table in extend. Read loops over field
 * headers until none remain, and Write omits hardtype when it is 0, so only nonzero values are
 * sent.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::XLua;
using global::System.Reflection;
using global::System.IO;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name=@"MsgRequestTrialChooseHard")]
	public class MsgRequestTrialChooseHard : global::ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		
		public MsgRequestTrialChooseHard()
		{
			MsgId = 669290494;
		}
		
		/// <summary>
		///  Read from stream
		/// </summary>
		/// <param name="reader"></param>
		public override void Read(ProtoReader reader)
		{
			// Only extend is reset before reading; hardtype keeps its prior value if field 1 is
			// missing.
			this.extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaenv;
				switch (fieldNumber)
				{
				case 1:
					this.hardtype = (int)reader.ReadInt32();
					break;
				default:
					luaenv =  LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						// The table is built only for the first unknown field, so a message
						// holding just field 1 leaves extend null.
						this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, fieldNumber);
					break;
				}
			}
		}
		
		/// <summary>
		///  Write to a stream
		/// </summary>
		/// <param name="writer"></param>
		public override void Write(ProtoWriter writer)
		{
			if(this.hardtype != 0){
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.hardtype, writer);
			}
		}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hardtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int hardtype;
	}
}
