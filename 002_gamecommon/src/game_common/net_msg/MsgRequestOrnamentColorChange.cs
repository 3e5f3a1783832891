/*
 * Request carrying float components h, s and v, with no item id, serialized by hand in protobuf
 * form. Read maps fields 1 to 3 to the floats and hands every other field number to
 * LuaProtoUtility, which stores it in a lazily created Lua table. Write emits the three floats,
 * each only when it is nonzero.
 */
using System;
using System.ComponentModel;
using ProtoBuf.Net;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// 请求时装饰品改变颜色
	/// </summary>
	[Serializable, ProtoContract(Name = "MsgRequestOrnamentColorChange")]
	public class MsgRequestOrnamentColorChange : Msg
	{
		public MsgRequestOrnamentColorChange()
		{
			this.MsgId = 2664088497u;
		}

		public override void Read(ProtoReader reader)
		{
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
				default:
					luaEnv = LuaManager.Instance.LuaEnv;
					// The table is created at most once per Read, on the first unknown field, and
					// every later unknown field is added to it.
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
			// A color of 0, 0, 0 produces an empty body, and a reader then leaves its h, s and v
			// as they were.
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
		}

		public LuaTable extend;

		[ProtoMember(1, IsRequired = false, Name = "h", DataFormat = DataFormat.FixedSize), DefaultValue(0f)]
		public float h;

		[ProtoMember(2, IsRequired = false, Name = "s", DataFormat = DataFormat.FixedSize), DefaultValue(0f)]
		public float s;

		[DefaultValue(0f), ProtoMember(3, IsRequired = false, Name = "v", DataFormat = DataFormat.FixedSize)]
		public float v;
	}
}
