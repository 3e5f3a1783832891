/*
 * Request carrying one chat bubble fashion id as protobuf field 1, serialized by hand. Read stores
 * field 1 and passes every other field to a lazily created Lua table. Write sends the id only when
 * it is nonzero.
 */
using System;
using System.ComponentModel;
using ProtoBuf.Net;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = "MsgRequestUnlockOrUpgradeChatBubbleFashion")]
	public class MsgRequestUnlockOrUpgradeChatBubbleFashion : Msg
	{
		public MsgRequestUnlockOrUpgradeChatBubbleFashion()
		{
			this.MsgId = 3598187633u;
		}

		public override void Read(ProtoReader reader)
		{
			// extend is rebuilt on each Read, but the id field is not reset.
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
			// A zero id produces an empty body. Negative ids take the ten-byte varint form used by
			// two's-complement int32 encoding.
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
		[DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "chat_bubble_fashion_id", DataFormat = DataFormat.TwosComplement)]
		public int chat_bubble_fashion_id;
	}
}
