/*
 * Holds one int field, time, on field number 1. Read fills time from field 1 and sends every other
 * field number to a Lua extension table that it creates on first need; Write emits time only when
 * it is non-zero.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using XLua;
namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = "MsgHomeWorldBossPlayerDead")]
	public class MsgHomeWorldBossPlayerDead : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		[DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "time", DataFormat = DataFormat.TwosComplement)]
		public int time;
		public MsgHomeWorldBossPlayerDead()
		{
			this.MsgId = 3497725761u;
		}
		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					// The Lua state is fetched only for unknown fields, so a stream that holds
					// just field 1 never touches LuaManager.
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
				}
				else
				{
					this.time = reader.ReadInt32();
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			if (this.time != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.time, writer);
			}
		}
	}
}
