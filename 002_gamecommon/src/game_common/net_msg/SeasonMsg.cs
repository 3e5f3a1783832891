/*
 * Defines the season rank messages: a request naming a rank list and a per-player rank record.
 * Register hands MsgFactory a creator for three message types, each under its own id, and each
 * class here sets that same id as its MsgId in its constructor. Read walks field headers until
 * none remain, decoding known numbers into fields and sending others into the Lua-backed extend
 * table. Write emits only non-default fields, so 0 and "" never reach the wire.
 */
namespace game_common.net_msg {
	/// <summary>
	/// Each id given to RegCreator matches the MsgId set in that type's constructor.
	/// </summary>
	public class SeasonMsg_register {
		
		public static void Register() {
			game_common.net_msg.MsgFactory.RegCreator<game_common.net_msg.MsgGetSeasonRankList>(532759414u);
			game_common.net_msg.MsgFactory.RegCreator<game_common.net_msg.SeasonPlayerRankData>(1452254965u);
			game_common.net_msg.MsgFactory.RegCreator<game_common.net_msg.MsgSeasonRankList>(292433854u);
		}
	}
	/// <summary>
	/// Request with a single rank_id; with rank_id 0 the body is empty and a reader sees the end
	/// marker at once.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = "MsgGetSeasonRankList")]
	public class MsgGetSeasonRankList : ProtoBuf.Net.Msg {
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name= "rank_id", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValueAttribute(0)]
		public int rank_id = 0;
		public XLua.LuaTable extend = null;

		public MsgGetSeasonRankList() {
			MsgId = 532759414u;
		}

		public override void Read(ProtoBuf.ProtoReader reader) {
			// Cleared so an instance read twice holds no unknown fields from the earlier payload;
			// rank_id is not reset.
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch (fieldNumber) {
				case 1: {
						rank_id = reader.ReadInt32();
						break;
					}
				default: {
						XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null) {
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer) {
			// rank_id = 7 encodes as the two bytes 8 and 7: tag (1 << 3) | 0, then the value.
			if (rank_id != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(rank_id, writer);
			}
		}
	}
	/// <summary>
	/// Rank record with fields 1 to 11, all varints except name and guild_name, which are
	/// length-delimited strings.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = "SeasonPlayerRankData")]
	public class SeasonPlayerRankData : ProtoBuf.Net.Msg {
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name= "playerid", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValueAttribute(0L)]
		public uint playerid = 0;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name= "value", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValueAttribute(0)]
		public int value = 0;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name= "name", DataFormat = ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValueAttribute("")]
		public string name = "";
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name= "career", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValueAttribute(0)]
		public int career = 0;
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name= "model_id", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValueAttribute(0)]
		public int model_id = 0;
		[ProtoBuf.ProtoMember(6, IsRequired = false, Name= "vip", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValueAttribute(0)]
		public int vip = 0;
		[ProtoBuf.ProtoMember(7, IsRequired = false, Name= "guild_name", DataFormat = ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValueAttribute("")]
		public string guild_name = "";
		[ProtoBuf.ProtoMember(8, IsRequired = false, Name= "transfer_level", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValueAttribute(0)]
		public int transfer_level = 0;
		[ProtoBuf.ProtoMember(9, IsRequired = false, Name= "sex", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValueAttribute(0)]
		public int sex = 0;
		[ProtoBuf.ProtoMember(10, IsRequired = false, Name= "combat", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValueAttribute(0)]
		public int combat = 0;
		[ProtoBuf.ProtoMember(11, IsRequired = false, Name= "fore_id", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValueAttribute(0)]
		public int fore_id = 0;
		public XLua.LuaTable extend = null;

		public SeasonPlayerRankData() {
			MsgId = 1452254965u;
		}

		public override void Read(ProtoBuf.ProtoReader reader) {
			// Known fields are not reset, so reading into a reused record keeps values for fields
			// missing from the new payload.
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch (fieldNumber) {
				case 1: {
						playerid = reader.ReadUInt32();
						break;
					}
				case 2: {
						value = reader.ReadInt32();
						break;
					}
				case 3: {
						// Strings come back decoded from the length-prefixed UTF-8 bytes that
						// Write produces.
						name = reader.ReadString();
						break;
					}
				case 4: {
						career = reader.ReadInt32();
						break;
					}
				case 5: {
						model_id = reader.ReadInt32();
						break;
					}
				case 6: {
						vip = reader.ReadInt32();
						break;
					}
				case 7: {
						guild_name = reader.ReadString();
						break;
					}
				case 8: {
						transfer_level = reader.ReadInt32();
						break;
					}
				case 9: {
						sex = reader.ReadInt32();
						break;
					}
				case 10: {
						combat = reader.ReadInt32();
						break;
					}
				case 11: {
						fore_id = reader.ReadInt32();
						break;
					}
				default: {
						XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null) {
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Fields are written in ascending field number, and any field equal to 0 or "" is skipped.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer) {
			if (playerid != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
			}
			if (value != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(value, writer);
			}
			// An empty name is left out; otherwise the tag is (3 << 3) | 2 = 26, followed by the
			// length and the UTF-8 bytes.
			if (name != "") {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(name, writer);
			}
			if (career != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(career, writer);
			}
			if (model_id != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(model_id, writer);
			}
			if (vip != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(vip, writer);
			}
			if (guild_name != "") {
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(guild_name, writer);
			}
			if (transfer_level != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(transfer_level, writer);
			}
			if (sex != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(sex, writer);
			}
			if (combat != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(combat, writer);
			}
			// Field 11 still fits a one-byte tag, 88 from (11 << 3) | 0; field numbers from 16 up
			// would need two bytes.
			if (fore_id != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(fore_id, writer);
			}
		}
	}
}
