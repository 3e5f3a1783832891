/*
 * Request carrying three float components h, s and v plus a fashion id, serialized by hand in
 * protobuf form. Read switches on each field header until no more remain. Fields 1 to 3 are read
 * as floats, field 4 as an int, and anything else is stored in a Lua table through
 * LuaProtoUtility. Write uses the same numbering and omits every zero value.
 */
using System;
using System.ComponentModel;
using ProtoBuf.Net;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// 请求时装头发改变颜色
	/// </summary>
	[Serializable, ProtoContract(Name = "MsgRequestHairColorChange")]
	public class MsgRequestHairColorChange : Msg
	{
		public MsgRequestHairColorChange()
		{
			this.MsgId = 922229172u;
		}

		public override void Read(ProtoReader reader)
		{
			// extend is reset on each read, but h, s, v and fashion_id are not, so absent fields
			// keep their earlier values.
			this.extend = null;
			int arg;
			while ((arg = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				switch (arg)
				{
				case 1:
					this.h = reader.ReadSingle();
					break;
				case 2:
					this.s = reader.ReadSingle();
					break;
				case 3:
					this.v = reader.ReadSingle();
					break;
				case 4:
					this.fashion_id = reader.ReadInt32();
					break;
				default:
					luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, arg);
					break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			// Field 1 with the Fixed32 wire type gives tag byte 0x0D, followed by the four bytes
			// of the float. Since -0f compares equal to 0f, it is skipped as well.
			if (this.h != 0f)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(this.h, writer);
			}
			if (this.s != 0f)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(this.s, writer);
			}
			if (this.v != 0f)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(this.v, writer);
			}
			if (this.fashion_id != 0)
			{
				// Field 4 with the Variant wire type gives tag byte 0x20.
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.fashion_id, writer);
			}
		}

		public LuaTable extend;

		[DefaultValue(0f), ProtoMember(1, IsRequired = false, Name = "h", DataFormat = DataFormat.FixedSize)]
		public float h;

		[ProtoMember(2, IsRequired = false, Name = "s", DataFormat = DataFormat.FixedSize), DefaultValue(0f)]
		public float s;

		[DefaultValue(0f), ProtoMember(3, IsRequired = false, Name = "v", DataFormat = DataFormat.FixedSize)]
		public float v;

		/// <summary>
		/// fashion_id 表示时装id
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name = "fashion_id", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int fashion_id;
	}
}
