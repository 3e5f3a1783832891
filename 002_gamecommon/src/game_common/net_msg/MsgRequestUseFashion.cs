/*
 * Request carrying a fashion id and a clothes id as protobuf fields 1 and 2. Read switches on each
 * header, fills the two ints, and defers other field numbers to a Lua table created on first use.
 * Write emits each int only when it is nonzero.
 */
using System;
using System.ComponentModel;
using ProtoBuf.Net;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// 使用时装
	/// </summary>
	[Serializable, ProtoContract(Name = "MsgRequestUseFashion")]
	public class MsgRequestUseFashion : Msg
	{
		public MsgRequestUseFashion()
		{
			this.MsgId = 29935099u;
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
					this.fashion_id = reader.ReadInt32();
					break;
				// Fields may arrive in any order. Each case overwrites its own field, so if a
				// field is repeated, the last value is kept.
				case 2:
					this.clothes_id = reader.ReadInt32();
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
			// With fashion_id 3 and clothes_id 0, the body is only 0x08 0x03, and the second field
			// is left out.
			if (this.fashion_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.fashion_id, writer);
			}
			if (this.clothes_id != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.clothes_id, writer);
			}
		}

		public LuaTable extend;

		/// <summary>
		/// fashion_id 表示时装id
		/// </summary>
		[DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "fashion_id", DataFormat = DataFormat.TwosComplement)]
		public int fashion_id;

		/// <summary>
		/// clothes_id 表示时装中哪个衣服也就是身体哪个部位
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = "clothes_id", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int clothes_id;
	}
}
