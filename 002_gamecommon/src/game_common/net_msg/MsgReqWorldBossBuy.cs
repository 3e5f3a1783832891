/*
 * Holds one int field, times, on field number 1. Read decodes field 1 into times and hands other
 * field numbers to a lazily created Lua table tagged with this MsgId; Write mirrors only times.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using XLua;
namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = "MsgReqWorldBossBuy")]
	public class MsgReqWorldBossBuy : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		[DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "times", DataFormat = DataFormat.TwosComplement)]
		public int times;
		public MsgReqWorldBossBuy()
		{
			this.MsgId = 3786541298u;
		}
		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
				}
				else
				{
					this.times = reader.ReadInt32();
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			// A zero times is left out, so a decoder leaves its own times unchanged: zero on a
			// fresh instance.
			if (this.times != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.times, writer);
			}
		}
	}
}
