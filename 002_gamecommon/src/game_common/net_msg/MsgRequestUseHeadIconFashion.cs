/*
 * Request carrying one head icon fashion id as protobuf field 1. Read stores that field and
 * collects any other field in extend through LuaProtoUtility. Write sends the id when it is
 * nonzero and never writes extend.
 */
using System;
using System.ComponentModel;
using ProtoBuf.Net;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = "MsgRequestUseHeadIconFashion")]
	public class MsgRequestUseHeadIconFashion : Msg
	{
		public MsgRequestUseHeadIconFashion()
		{
			this.MsgId = 1494466570u;
		}

		public override void Read(ProtoReader reader)
		{
			// extend is reset so that unknown fields from a previous read do not carry over.
			this.extend = null;
			int arg;
			while ((arg = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				if (arg == 1)
				{
					this.head_icon_fashion_id = reader.ReadInt32();
				}
				else
				{
					// Reading an unknown field requires LuaManager.Instance to hold a Lua
					// environment at read time.
					luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, arg);
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			// An id of 7 encodes as 0x08 0x07.
			if (this.head_icon_fashion_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.head_icon_fashion_id, writer);
			}
		}

		public LuaTable extend;

		/// <summary>
		/// head_icon_fashion_id 头像时装id
		/// </summary>
		[DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "head_icon_fashion_id", DataFormat = DataFormat.TwosComplement)]
		public int head_icon_fashion_id;
	}
}
