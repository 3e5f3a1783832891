/*
 * Encodes and decodes a request that carries one unsigned light_id as protobuf field 1, and passes
 * any other field number into a Lua table held in extend. Read walks field headers until none
 * remain. Write emits field 1 only when light_id is nonzero, so a zero id and a missing id look
 * the same on the wire.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::XLua;
using global::System.Reflection;
using global::System.IO;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name=@"MsgRequestTransferLight")]
	public class MsgRequestTransferLight : global::ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		
		public MsgRequestTransferLight()
		{
			MsgId = 3712723845;
		}
		
		/// <summary>
		///  Read from stream
		/// </summary>
		/// <param name="reader"></param>
		public override void Read(ProtoReader reader)
		{
			// Only extend is cleared here, so a reused instance holds no Lua data from an earlier
			// message; light_id is not reset and keeps its old value when field 1 is absent.
			this.extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaenv;
				switch (fieldNumber)
				{
				case 1:
					this.light_id = (uint)reader.ReadUInt32();
					break;
				default:
					luaenv =  LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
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
			if(this.light_id != 0){
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.light_id, writer);
			}
		}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"light_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((uint)0)]
		public uint light_id;
	}
}
