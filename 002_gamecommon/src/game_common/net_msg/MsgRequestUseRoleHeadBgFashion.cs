/*
 * Request carrying one role head background fashion id as protobuf field 1, laid out like the
 * unlock-or-upgrade request for the same id. Read keeps field 1 and hands other fields to a Lua
 * table. Write sends field 1 only when it is not zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf.Net;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = "MsgRequestUseRoleHeadBgFashion")]
	public class MsgRequestUseRoleHeadBgFashion : Msg
	{
		public MsgRequestUseRoleHeadBgFashion()
		{
			this.MsgId = 1527959696u;
		}

		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int arg;
			while ((arg = reader.ReadFieldHeader()) > 0)
			{
				// Any header greater than zero is processed, and the loop ends when
				// ReadFieldHeader returns zero at the end of the input.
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
			// An id of -1 is written as a ten-byte varint after the 0x08 tag.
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
