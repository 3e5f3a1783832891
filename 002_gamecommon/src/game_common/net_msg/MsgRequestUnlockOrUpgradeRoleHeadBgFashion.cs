/*
 * Request carrying one role head background fashion id as protobuf field 1. Read assigns field 1
 * to role_head_bg_fashion_id and sends every other field number to LuaProtoUtility, which fills
 * extend. Write outputs only the id.
 */
using System;
using System.ComponentModel;
using ProtoBuf.Net;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = "MsgRequestUnlockOrUpgradeRoleHeadBgFashion")]
	public class MsgRequestUnlockOrUpgradeRoleHeadBgFashion : Msg
	{
		public MsgRequestUnlockOrUpgradeRoleHeadBgFashion()
		{
			this.MsgId = 375864060u;
		}

		public override void Read(ProtoReader reader)
		{
			// Because extend is cleared first, a Read with no unknown fields leaves it null rather
			// than empty.
			this.extend = null;
			int arg;
			while ((arg = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				if (arg == 1)
				{
					this.role_head_bg_fashion_id = reader.ReadInt32();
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
			// An id of 5 encodes as bytes 0x08 0x05, and an id of 0 is omitted entirely.
			if (this.role_head_bg_fashion_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.role_head_bg_fashion_id, writer);
			}
		}

		public LuaTable extend;

		/// <summary>
		/// role_head_bg_fashion_id 头像外框背景时装id
		/// </summary>
		[DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "role_head_bg_fashion_id", DataFormat = DataFormat.TwosComplement)]
		public int role_head_bg_fashion_id;
	}
}
