/*
 * Encodes and decodes two int fields, times (1) and buy_times (2). Read loops over field headers,
 * assigns the matching field for 1 or 2, and falls through to the Lua extension path for any other
 * number. Write emits each field only when it is non-zero, in field-number order.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using XLua;
namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = "MsgWorldBossBuy")]
	public class MsgWorldBossBuy : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		[DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "times", DataFormat = DataFormat.TwosComplement)]
		public int times;
		[DefaultValue(0), ProtoMember(2, IsRequired = false, Name = "buy_times", DataFormat = DataFormat.TwosComplement)]
		public int buy_times;
		public MsgWorldBossBuy()
		{
			this.MsgId = 3729787046u;
		}
		public override void Read(ProtoReader reader)
		{
			// Cleared so that a reused instance gets a fresh extension table only when this stream
			// holds unknown fields.
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					this.times = reader.ReadInt32();
					continue;
				case 2:
					this.buy_times = reader.ReadInt32();
					continue;
				}
				LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
				if (this.extend == null)
				{
					this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
				}
				LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
			}
		}
		public override void Write(ProtoWriter writer)
		{
			if (this.times != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.times, writer);
			}
			if (this.buy_times != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.buy_times, writer);
			}
		}
	}
}
