/*
 * Encodes and decodes a world-boss record: id, state and next_time (1–3), repeated kills (4) and
 * drops (5) entries, and scene_id and dungeon_id (6–7). Read assigns the scalars, rebuilds each
 * list from consecutive sub-items whose Read methods it calls, and sends unknown field numbers to
 * a lazily created Lua table. Write emits fields 1 through 7 in order, skipping zero scalars.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using XLua;
namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = "WorldBossTotalInfo")]
	public class WorldBossTotalInfo : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		/// <summary>
		/// Declared before the scalars but numbered 4 and 5; Write orders fields by number, not by
		/// declaration.
		/// </summary>
		[ProtoMember(4, Name = "kills", DataFormat = DataFormat.Default)]
		public List<WorldBossKillInfo> kills = new List<WorldBossKillInfo>();
		[ProtoMember(5, Name = "drops", DataFormat = DataFormat.Default)]
		public List<WorldBossDropInfo> drops = new List<WorldBossDropInfo>();
		[DefaultValue(0u), ProtoMember(1, IsRequired = false, Name = "id", DataFormat = DataFormat.TwosComplement)]
		public uint id;
		[DefaultValue(0), ProtoMember(2, IsRequired = false, Name = "state", DataFormat = DataFormat.TwosComplement)]
		public int state;
		[DefaultValue(0), ProtoMember(3, IsRequired = false, Name = "next_time", DataFormat = DataFormat.TwosComplement)]
		public int next_time;
		[DefaultValue(0u), ProtoMember(6, IsRequired = false, Name = "scene_id", DataFormat = DataFormat.TwosComplement)]
		public uint scene_id;
		[DefaultValue(0u), ProtoMember(7, IsRequired = false, Name = "dungeon_id", DataFormat = DataFormat.TwosComplement)]
		public uint dungeon_id;
		public WorldBossTotalInfo()
		{
			this.MsgId = 2091973487u;
		}
		public override void Read(ProtoReader reader)
		{
			// Reset so extend reflects only unknown fields from this stream.
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					this.id = reader.ReadUInt32();
					continue;
				case 2:
					this.state = reader.ReadInt32();
					continue;
				case 3:
					this.next_time = reader.ReadInt32();
					continue;
				case 4:
				{
					// The list is cleared when a run of field-4 headers begins, then each entry is
					// read as a length-delimited sub-item until TryReadFieldHeader finds another
					// field number, which is left for the outer loop.
					int fieldNumber = reader.FieldNumber;
					this.kills.Clear();
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						WorldBossKillInfo item = new WorldBossKillInfo();
						item.Read(reader);
						this.kills.Add(item);
						ProtoReader.EndSubItem(token, reader);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					continue;
				}
				case 5:
				{
					// The same run-based read as for kills, with its own token and field-number
					// locals.
					int fieldNumber2 = reader.FieldNumber;
					this.drops.Clear();
					do
					{
						SubItemToken token2 = ProtoReader.StartSubItem(reader);
						WorldBossDropInfo item2 = new WorldBossDropInfo();
						item2.Read(reader);
						this.drops.Add(item2);
						ProtoReader.EndSubItem(token2, reader);
					}
					while (reader.TryReadFieldHeader(fieldNumber2));
					continue;
				}
				case 6:
					this.scene_id = reader.ReadUInt32();
					continue;
				case 7:
					this.dungeon_id = reader.ReadUInt32();
					continue;
				}
				// Any field number outside 1–7, such as 8, ends up here and is passed with this
				// MsgId and the number to LuaProtoUtility.ReadFieldItem, which fills extend.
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
			if (this.id != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.id, writer);
			}
			if (this.state != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.state, writer);
			}
			if (this.next_time != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.next_time, writer);
			}
			// A null list is skipped here, though Read calls Clear on these lists; an empty list
			// writes no field-4 entries.
			if (this.kills != null)
			{
				List<WorldBossKillInfo> list = this.kills;
				for (int i = 0; i < list.Count; i++)
				{
					WorldBossKillInfo worldBossKillInfo = list[i];
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(worldBossKillInfo, writer);
					worldBossKillInfo.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			if (this.drops != null)
			{
				List<WorldBossDropInfo> list2 = this.drops;
				for (int i = 0; i < list2.Count; i++)
				{
					WorldBossDropInfo worldBossDropInfo = list2[i];
					ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
					SubItemToken token2 = ProtoWriter.StartSubItem(worldBossDropInfo, writer);
					worldBossDropInfo.Write(writer);
					ProtoWriter.EndSubItem(token2, writer);
				}
			}
			// Zero scalars are left out, so a decoder treats them as absent and keeps its current
			// value.
			if (this.scene_id != 0u)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.scene_id, writer);
			}
			if (this.dungeon_id != 0u)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.dungeon_id, writer);
			}
		}
	}
}
