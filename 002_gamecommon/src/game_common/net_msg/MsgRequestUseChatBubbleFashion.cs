/*
 * Request carrying one chat bubble fashion id as protobuf field 1. Read takes field 1 as an int
 * and gives any other field to LuaProtoUtility.ReadFieldItem, passing this message's MsgId and
 * extend. Write writes only the id.
 */
using System;
using System.ComponentModel;
using ProtoBuf.Net;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = "MsgRequestUseChatBubbleFashion")]
	public class MsgRequestUseChatBubbleFashion : Msg
	{
		public MsgRequestUseChatBubbleFashion()
		{
			this.MsgId = 2600605213u;
		}

		public override void Read(ProtoReader reader)
		{
			// extend is cleared but the id is not, so an instance reused for a new Read keeps its
			// old id when field 1 is missing.
			this.extend = null;
			int arg;
			while ((arg = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				if (arg == 1)
				{
					this.chat_bubble_fashion_id = reader.ReadInt32();
				}
				else
				{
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
			// An id of 0 is omitted, and an id of 2 encodes as 0x08 0x02.
			if (this.chat_bubble_fashion_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.chat_bubble_fashion_id, writer);
			}
		}

		public LuaTable extend;

		/// <summary>
		/// chat_bubble_fashion_id 聊天气泡时装id
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = "chat_bubble_fashion_id", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int chat_bubble_fashion_id;
	}
}
