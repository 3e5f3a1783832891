/*
 * Defines two protobuf messages for arena state: an award entry holding config_id and state, and
 * an arena record holding rank, two challenge counters and a repeated list of award entries. It
 * also defines a routine that passes both types and their ids to MsgFactory. Each message
 * hand-writes Read and Write against protobuf-net's reader and writer. Write emits only
 * non-default fields, in field-number order. Read loops over field headers, fills the known
 * fields, and hands unknown field numbers to LuaProtoUtility, which stores them in the extend
 * table. ArenaData nests ArenaDataAward by calling its Read and Write inside sub-item brackets.
 */
namespace game_common.net_msg
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using ProtoBuf;
	using XLua;
	public class ArenaData_register
	{
		public static void Register()
		{
			// Each id passed here equals the value that type's constructor stores in MsgId:
			// 3376783453 for the award and 3472944354 for the arena record.
			MsgFactory.RegCreator<ArenaDataAward>(3376783453);
			MsgFactory.RegCreator<ArenaData>(3472944354);
		}
	}

	[System.Serializable, ProtoContract(Name = @"ArenaDataAward")]
	public class ArenaDataAward : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Holds fields this class has no case for. It stays null when every field read is known,
		/// and it is rebuilt on each Read.
		/// </summary>
		public XLua.LuaTable extend;


		[ProtoMember(1, IsRequired = false, Name = @"config_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int config_id = default(int);

		[ProtoMember(2, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int state = default(int);

		public ArenaDataAward()
		{

			this.MsgId = 3376783453;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Cleared first so that unknown fields from an earlier Read on the same instance do
			// not carry over. config_id and state are not reset, so a field absent from the new
			// data keeps its previous value.
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
				switch (fieldNumber)
				{
					case 1:
						config_id = reader.ReadInt32();
						break;
					case 2:
						state = reader.ReadInt32();
						break;
					default:
						// Any field number other than 1 or 2 lands here. The Lua table is created
						// on the first such field, and each later unknown field is added to that
						// same table.
						var __luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(__luaEnv.L, __luaEnv.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(__luaEnv.L, reader, __luaEnv.translator, extend, this.MsgId, fieldNumber);
						break;
				}

		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{

			// Zero is the default, so it is left out of the output and a reader keeps its own
			// initial 0. For example, config_id 7 writes header 1 as a varint followed by 7, while
			// config_id 0 writes nothing.
			if (config_id != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(config_id, writer);
			}
			if (state != default(int))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(state, writer);
			}
		}
	}

	[System.Serializable, ProtoContract(Name = @"ArenaData")]
	public class ArenaData : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;


		[ProtoMember(1, IsRequired = false, Name = @"rank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rank = default(int);

		[ProtoMember(2, IsRequired = false, Name = @"day_challenge_times", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int day_challenge_times = default(int);

		[ProtoMember(3, IsRequired = false, Name = @"can_challenge_time", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int can_challenge_time = default(int);

		[ProtoMember(4, Name = @"awards", DataFormat = DataFormat.Default)]
		public List<ArenaDataAward> awards = new List<ArenaDataAward>();

		public ArenaData()
		{

			this.MsgId = 3472944354;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
				switch (fieldNumber)
				{
					case 1:
						rank = reader.ReadInt32();
						break;
					case 2:
						day_challenge_times = reader.ReadInt32();
						break;
					case 3:
						can_challenge_time = reader.ReadInt32();
						break;
					case 4:
						// Remembers field 4 so the do-while below keeps consuming consecutive
						// award entries that carry that same number.
						var _repeated_awards = reader.FieldNumber;
						// The list is cleared each time a run of field 4 begins, so if award
						// entries were separated by another field, only the last run would remain.
						awards.Clear();
						do
						{
							// Each award is length-delimited. StartSubItem limits reading to that
							// entry so the nested Read stops at its end, and EndSubItem returns to
							// the outer message.
							var awards_subItem = ProtoReader.StartSubItem(reader);
							ArenaDataAward tmpMsg = new ArenaDataAward();((ProtoBuf.Net.Msg)tmpMsg).Read(reader);

							awards.Add(tmpMsg);
							ProtoReader.EndSubItem(awards_subItem, reader);
						} while (reader.TryReadFieldHeader(_repeated_awards));
						break;
					default:
						var __luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(__luaEnv.L, __luaEnv.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(__luaEnv.L, reader, __luaEnv.translator, extend, this.MsgId, fieldNumber);
						break;
				}

		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{

			if (rank != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(rank, writer);
			}
			if (day_challenge_times != default(int))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(day_challenge_times, writer);
			}
			if (can_challenge_time != default(int))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(can_challenge_time, writer);
			}
			// Every award gets its own field 4 header with the length-delimited wire type. An
			// empty list writes nothing, and three awards write three separate entries.
			if (awards != null)
			{
				foreach (var item in awards)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					var awards_subItem = ProtoWriter.StartSubItem(item, writer);
					((ProtoBuf.Net.Msg)item).Write(writer);
					ProtoWriter.EndSubItem(awards_subItem, writer);
				}
			}
		}
	}

}
