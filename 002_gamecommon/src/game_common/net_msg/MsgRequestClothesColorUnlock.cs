/*
 * Request carrying one fashion id, serialized by hand as protobuf field 1. Read fills fashion_id
 * and sends any other field number to a Lua table. Write sends only fashion_id.
 */
using System;
using System.ComponentModel;
using ProtoBuf.Net;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// 请求解锁时装颜色
	/// </summary>
	[Serializable, ProtoContract(Name = "MsgRequestClothesColorUnlock")]
	public class MsgRequestClothesColorUnlock : Msg
	{
		public MsgRequestClothesColorUnlock()
		{
			this.MsgId = 3675153766u;
		}

		public override void Read(ProtoReader reader)
		{
			// Only extend is cleared here, so fashion_id keeps its previous value if field 1 is
			// absent from the stream.
			this.extend = null;
			int arg;
			while ((arg = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				if (arg == 1)
				{
					this.fashion_id = reader.ReadInt32();
				}
				else
				{
					// Unknown field numbers go to a Lua table that is created on first need,
					// passing this message's MsgId.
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
			// A zero id is skipped and arrives as an absent field. An id of 150 encodes as tag
			// byte 0x08, then varint bytes 0x96 0x01.
			if (this.fashion_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.fashion_id, writer);
			}
		}

		public LuaTable extend;

		/// <summary>
		/// fashion_id 表示时装id
		/// </summary>
		[DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "fashion_id", DataFormat = DataFormat.TwosComplement)]
		public int fashion_id;
	}
}
