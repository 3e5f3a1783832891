/*
 * Carries times (1), boss_id (2), killer_name (3) and fearless (4). Read assigns each of these by
 * field number and routes other numbers into the Lua extension table, which is created the first
 * time one appears. Write emits the four fields in number order, leaving out zero numbers and a
 * killer_name equal to its empty default.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using XLua;
namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = "MsgWorldBossPlayerDead")]
	public class MsgWorldBossPlayerDead : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		[DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "times", DataFormat = DataFormat.TwosComplement)]
		public int times;
		[DefaultValue(0u), ProtoMember(2, IsRequired = false, Name = "boss_id", DataFormat = DataFormat.TwosComplement)]
		public uint boss_id;
		[DefaultValue(""), ProtoMember(3, IsRequired = false, Name = "killer_name", DataFormat = DataFormat.Default)]
		public string killer_name = "";
		[DefaultValue(0), ProtoMember(4, IsRequired = false, Name = "fearless", DataFormat = DataFormat.TwosComplement)]
		public int fearless;
		public MsgWorldBossPlayerDead()
		{
			this.MsgId = 3912414463u;
		}
		public override void Read(ProtoReader reader)
		{
			// Dropping the old table keeps unknown fields from a previous decode off this
			// instance.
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
					// boss_id is read as unsigned, while times and fearless are signed; all three
					// use plain varints, so a negative int32 such as -1 takes ten bytes on the
					// wire.
					this.boss_id = reader.ReadUInt32();
					continue;
				case 3:
					// Read as a length-delimited UTF-8 string, replacing the initial value.
					this.killer_name = reader.ReadString();
					continue;
				case 4:
					this.fearless = reader.ReadInt32();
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
			if (this.boss_id != 0u)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.boss_id, writer);
			}
			// Written as a length-delimited string only when it differs from the default given in
			// the DefaultValue attribute.
			if (this.killer_name != "")
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(this.killer_name, writer);
			}
			if (this.fearless != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.fearless, writer);
			}
		}
	}
}
