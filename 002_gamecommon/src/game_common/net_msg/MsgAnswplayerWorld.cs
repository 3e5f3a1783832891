/*
 * Defines three protobuf messages for a world answering round. The first is a request carrying an
 * answer uid and a chosen option, the second a player entry with id and name, and the third a
 * settlement broadcast. The settlement holds a repeated list of player entries plus a question id
 * and an answer index. Each type hand-codes Read and Write against protobuf-net, reading fields by
 * number and writing only fields that are not 0 or the empty string. Field numbers outside a
 * class's known set are passed to LuaProtoUtility and kept in that message's extend table. The
 * settlement embeds AwardPlayerInfo by calling its Read and Write inside sub-item brackets.
 */
namespace game_common.net_msg
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using ProtoBuf;
	using XLua;

	[System.Serializable, ProtoContract(Name = @"MsgWorldAnswerRequest")]
	public class MsgWorldAnswerRequest : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Filled only when Read meets an unknown field number; known fields are never stored here.
		/// </summary>
		public XLua.LuaTable extend;


		[ProtoMember(1, IsRequired = false, Name = @"answer_uid", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string answer_uid = "";

		[ProtoMember(2, IsRequired = false, Name = @"option_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int option_id = default(int);

		public MsgWorldAnswerRequest()
		{

			this.MsgId = 3515520292;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Reset so that one Read's unknown fields are not mixed with an earlier one's.
			// answer_uid and option_id keep their earlier values when absent from the data.
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
				switch (fieldNumber)
				{
					case 1:
						answer_uid = reader.ReadString();
						break;
					case 2:
						option_id = reader.ReadInt32();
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

			// An empty uid counts as unset and is not written; option_id 0 is skipped the same way
			// below.
			if (answer_uid != "")
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(answer_uid, writer);
			}
			if (option_id != default(int))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(option_id, writer);
			}
		}
	}

	[System.Serializable, ProtoContract(Name = @"AwardPlayerInfo")]
	public class AwardPlayerInfo : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;


		[ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int player_id = default(int);

		[ProtoMember(2, IsRequired = false, Name = @"player_name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string player_name = "";

		public AwardPlayerInfo()
		{

			this.MsgId = 2406657885;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Besides standalone use, this runs for each settlement list entry inside a sub-item
			// bracket, so the loop ends at the end of that entry.
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
				switch (fieldNumber)
				{
					case 1:
						player_id = reader.ReadInt32();
						break;
					case 2:
						player_name = reader.ReadString();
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

			if (player_id != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(player_id, writer);
			}
			if (player_name != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(player_name, writer);
			}
		}
	}

	[System.Serializable, ProtoContract(Name = @"MsgBrocastWorldAnswerSettlement")]
	public class MsgBrocastWorldAnswerSettlement : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;


		/// <summary>
		/// Repeated entries on field 1, written with one header per player.
		/// </summary>
		[ProtoMember(1, Name = @"info_list", DataFormat = DataFormat.Default)]
		public List<AwardPlayerInfo> info_list = new List<AwardPlayerInfo>();

		[ProtoMember(2, IsRequired = false, Name = @"question_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int question_id = default(int);

		[ProtoMember(3, IsRequired = false, Name = @"answer_index", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int answer_index = default(int);

		public MsgBrocastWorldAnswerSettlement()
		{

			this.MsgId = 10869046;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
				switch (fieldNumber)
				{
					case 1:
						// All consecutive field 1 entries are consumed by this loop. The list is
						// cleared at the start, so a second, separate run of field 1 replaces the
						// first.
						var _repeated_info_list = reader.FieldNumber;
						info_list.Clear();
						do
						{
							var info_list_subItem = ProtoReader.StartSubItem(reader);
							// A fresh AwardPlayerInfo is made for each entry, so each list element
							// gets its own extend table, built from that entry's unknown fields.
							AwardPlayerInfo tmpMsg = new AwardPlayerInfo();((ProtoBuf.Net.Msg)tmpMsg).Read(reader);

							info_list.Add(tmpMsg);
							ProtoReader.EndSubItem(info_list_subItem, reader);
						} while (reader.TryReadFieldHeader(_repeated_info_list));
						break;
					case 2:
						question_id = reader.ReadInt32();
						break;
					case 3:
						answer_index = reader.ReadInt32();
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

			// Players are written before question_id and answer_index, in field-number order. An
			// empty list adds no bytes, and two players produce two field 1 entries, each
			// length-prefixed through StartSubItem and EndSubItem.
			if (info_list != null)
			{
				foreach (var item in info_list)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					var info_list_subItem = ProtoWriter.StartSubItem(item, writer);
					((ProtoBuf.Net.Msg)item).Write(writer);
					ProtoWriter.EndSubItem(info_list_subItem, writer);
				}
			}
			if (question_id != default(int))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(question_id, writer);
			}
			if (answer_index != default(int))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(answer_index, writer);
			}
		}
	}

}
