/*
 * Encodes and decodes times (1), a repeated list of WorldBossBaseInfo entries (2) and buy_times
 * (3). Read assigns the scalars directly, hands each list entry to WorldBossBaseInfo.Read inside a
 * sub-item scope, and passes unknown field numbers to a Lua table made on first need. Write emits
 * the fields in number order and skips zero scalars.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using XLua;
namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = "MsgWorldBossInfo")]
	public class MsgWorldBossInfo : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		/// <summary>
		/// The initializer gives Read a list it can call Clear and Add on without a null check.
		/// </summary>
		[ProtoMember(2, Name = "boss", DataFormat = DataFormat.Default)]
		public List<WorldBossBaseInfo> boss = new List<WorldBossBaseInfo>();
		[DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "times", DataFormat = DataFormat.TwosComplement)]
		public int times;
		[DefaultValue(0), ProtoMember(3, IsRequired = false, Name = "buy_times", DataFormat = DataFormat.TwosComplement)]
		public int buy_times;
		public MsgWorldBossInfo()
		{
			this.MsgId = 978059423u;
		}
		public override void Read(ProtoReader reader)
		{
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
				{
					// Repeated entries arrive as consecutive headers with the same number. The
					// list is cleared when a run starts, then each entry is read as a
					// length-delimited sub-item until TryReadFieldHeader meets a different field
					// number, which is left for the outer loop.
					int fieldNumber = reader.FieldNumber;
					this.boss.Clear();
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						WorldBossBaseInfo item = new WorldBossBaseInfo();
						item.Read(reader);
						this.boss.Add(item);
						ProtoReader.EndSubItem(token, reader);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					continue;
				}
				case 3:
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
			if (this.boss != null)
			{
				List<WorldBossBaseInfo> list = this.boss;
				for (int i = 0; i < list.Count; i++)
				{
					WorldBossBaseInfo worldBossBaseInfo = list[i];
					// Each boss gets its own field-2 header plus a length-prefixed sub-item, so
					// three bosses give three field-2 entries, and an empty list writes nothing.
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(worldBossBaseInfo, writer);
					worldBossBaseInfo.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			if (this.buy_times != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.buy_times, writer);
			}
		}
	}
}
