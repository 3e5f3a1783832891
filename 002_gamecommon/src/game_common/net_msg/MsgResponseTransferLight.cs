/*
 * Encodes and decodes a response holding an unsigned light_id in field 1 and a signed result in
 * field 2, and passes field numbers other than 1 and 2 to LuaProtoUtility for storage in extend.
 * Read accepts the fields in any order, and when a field repeats, the last value wins. Write emits
 * field 1 before field 2 and skips each one whose value is 0.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::XLua;
using global::System.Reflection;
using global::System.IO;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name=@"MsgResponseTransferLight")]
	public class MsgResponseTransferLight : global::ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		
		public MsgResponseTransferLight()
		{
			MsgId = 553866273;
		}
		
		/// <summary>
		///  Read from stream
		/// </summary>
		/// <param name="reader"></param>
		public override void Read(ProtoReader reader)
		{
			// extend is reset on each Read, but light_id and result are not, so a reused instance
			// keeps its old values for any field the stream omits.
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
				case 2:
					this.result = (int)reader.ReadInt32();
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
			// A result of 0 is never written, so on the wire it is indistinguishable from a
			// missing field 2.
			if(this.result != 0){
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
			}
		}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"light_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((uint)0)]
		public uint light_id;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int result;
	}
}
