/*
 * Defines a general data message that carries a uid, two integer parameters and two string
 * parameters. Read loops over field headers, assigns known tags and passes unknown ones to a Lua
 * table created on first use. Write sends each field only when it differs from its default of zero
 * or the empty string.
 */
using System;
using ProtoBuf;
using XLua;
using XLua.LuaDLL;
using UnityEngine;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = @"CommonDynamicData")]
	public class CommonDynamicData : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Null unless the last Read met a tag outside 1 to 5.
		/// </summary>
		public XLua.LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int uid;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"int_param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int int_param;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ex_int_param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ex_int_param;

		/// <summary>
		/// Starts as the empty string, so Write's comparison with "" skips it when it has not been
		/// set.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"str_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string str_param = "";

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ex_str_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string ex_str_param = "";

		public CommonDynamicData()
		{
			MsgId = 2106281683u;
		}

		public override void Read(ProtoReader reader)
		{
			// Only extend is reset; fields whose tags are absent keep whatever they held before
			// this call.
			extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				int tag = reader.FieldNumber;
				switch (tag)
				{
					case 1:
						this.uid = (int)reader.ReadInt32();
						break;
					case 2:
						this.int_param = (int)reader.ReadInt32();
						break;
					case 3:
						this.ex_int_param = (int)reader.ReadInt32();
						break;
					case 4:
						// The incoming string replaces the old value outright, including when it
						// is empty.
						this.str_param = reader.ReadString();
						break;
					case 5:
						this.ex_str_param = reader.ReadString();
						break;
					default:
						var luaenv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, tag);
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			// Example: uid 7, int_param 0 and str_param "a" write field 1 as varint 7 and field 4
			// as a length-prefixed string, skipping fields 2, 3 and 5.
			if(uid != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)uid, writer);
			}
			if(int_param != default(int))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)int_param, writer);
			}
			if(ex_int_param != default(int))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)ex_int_param, writer);
			}
			// The check compares by value, so an empty string is omitted and the receiver keeps
			// its own default.
			if(str_param != "")
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(str_param, writer);
			}
			if(ex_str_param != "")
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteString(ex_str_param, writer);
			}
		}
	}
}
