/*
 * Defines three protobuf-net message classes for guild siege war data. Each derives from
 * ProtoBuf.Net.Msg and overrides Read and Write explicitly. GuildSiegeWarData nests repeated
 * GuildTerritoryData entries (field 3) and GuildMemberSiegeWarData entries (field 7), and
 * GuildMemberSiegeWarData in turn nests HistoryAttackRecord entries. One Read call therefore walks
 * the whole tree, opening a sub-item and calling the child's Read for each element. Field numbers
 * a class does not declare go to LuaProtoUtility and are kept in that instance's Lua table named
 * extend. SiegeWarMsg_register.Register passes message types and ids to MsgFactory.RegCreator.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
	//GuildMemberSiegeWarData
	[global::ProtoBuf.ProtoContract(Name="GuildMemberSiegeWarData")]
	[System.Serializable]
	public class GuildMemberSiegeWarData : global::ProtoBuf.Net.Msg 
	{
		/// <summary>
		/// Holds fields whose numbers this class does not declare, as filled by the default branch
		/// of Read. It stays null until such a field arrives and is reset to null at the start of
		/// every Read. Write never emits its contents.
		/// </summary>
		public XLua.LuaTable extend;
		/// <summary>
		/// 玩家id
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id;
		
		/// <summary>
		/// 攻击的次数
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attack_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int attack_times;
		
		/// <summary>
		/// 攻打的历史记录
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"attack_records", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<game_common.net_msg.HistoryAttackRecord> attack_records = new System.Collections.Generic.List<game_common.net_msg.HistoryAttackRecord>();
		
		/// <summary>
		/// 玩家等级
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"player_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int player_level;
		
		/// <summary>
		/// 玩家名称
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string player_name = "";
		
		public GuildMemberSiegeWarData()
		{
            // Each instance carries its message id from construction; Read's default branch passes
            // this MsgId to LuaProtoUtility when it builds and fills extend.
            MsgId = 2086609435;
		}

		/// <summary>
		/// Consumes field headers until ReadFieldHeader returns 0, which marks the end of the
		/// enclosing message or sub-item, and assigns each known field as it arrives. Scalars
		/// absent from the input keep whatever value the instance already had, so a reused object
		/// is not reset except for extend and any list whose field appears. Fields may arrive in
		/// any order, and a repeated scalar field overwrites the earlier value.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
            // Drops any table from an earlier Read so unknown fields of a previous message do not
            // carry over into this one.
            extend = null;
			int field = -1;
            // Field numbers are always positive, so a return of 0 is the only way out of this
            // loop.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        player_id = reader.ReadUInt32();
                        break;
                    case 2:
                        attack_times = reader.ReadInt32();
                        break;
                    case 3:
                        {
                            // Remembers this element's field number so the loop below keeps taking
                            // elements for as long as the next header carries the same number.
                            var subFieldNumber = reader.FieldNumber;
                            // Emptied at the start of each run of field-3 headers. Write emits
                            // every element back to back, so a message it produced yields all its
                            // elements in a single run.
                            attack_records.Clear();
                            do
                            {
                                // Opens the length-delimited element so item.Read stops at its
                                // end, where its ReadFieldHeader returns 0. EndSubItem then moves
                                // the reader past the element and restores the outer limit.
                                var tk = ProtoReader.StartSubItem(reader);
                                var item = new HistoryAttackRecord();
                                item.Read(reader);
                                attack_records.Add(item);
                                ProtoReader.EndSubItem(tk, reader);
                            } while (reader.TryReadFieldHeader(subFieldNumber));
                        }
                        break;
                    case 4:
                        player_level = reader.ReadInt32();
                        break;
                    case 5:
                        player_name = reader.ReadString();
                        break;
                    default:
                        {
                            // Any field number other than 1 to 5 lands here. Decoding is left to
                            // LuaProtoUtility, which receives the Lua state, the translator, MsgId
                            // and the field number.
                            var lua = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                // Created only on the first unknown field, so a message with only
                                // known fields keeps extend null and never touches the Lua
                                // environment.
                                extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, field);
                        }
                        break;
                }
            }
		}

		/// <summary>
		/// Emits fields in ascending number order and skips any scalar equal to its default (0 or
		/// the empty string). For example, attack_times = 0 produces no bytes and the reader keeps
		/// its own default. Negative ints go out as plain varints sign-extended to 64 bits, so each
		/// takes ten bytes.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
            if (player_id != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(player_id, writer);
            }
            if (attack_times != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(attack_times, writer);
            }
            // A null list writes nothing, the same as an empty one. Each element becomes its own
            // field-3 entry rather than one packed block, matching the one-element-per-header loop
            // in Read.
            if (attack_records != null)
            {
                foreach (var item in attack_records)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    // StartSubItem reserves room for the element's length prefix, and EndSubItem
                    // fills it in once item.Write has produced the body.
                    var tk = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(tk, writer);
                }
            }
            if (player_level != default(int))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(player_level, writer);
            }
            // The empty string is the same default the field initializer gives, so an unset name
            // produces no bytes and a fresh reader still sees "".
            if (player_name != "")
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(player_name, writer);
            }
		}
    }
	
	//GuildSiegeWarData
	[global::ProtoBuf.ProtoContract(Name="GuildSiegeWarData")]
	[System.Serializable]
	public class GuildSiegeWarData : global::ProtoBuf.Net.Msg 
	{
		/// <summary>
		/// Plays the same role as in GuildMemberSiegeWarData, but only for unknown fields of this
		/// message. Unknown fields inside nested territories or members go to those items' own
		/// extend tables, since each child's Read handles its own default branch.
		/// </summary>
		public XLua.LuaTable extend;
		/// <summary>
		/// 公会id
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int guild_id;
		
		/// <summary>
		/// 公会名
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guild_name = "";
		
		/// <summary>
		/// 该公会占领的领地（仅包含已经检测过的领地）
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"territorys", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<game_common.net_msg.GuildTerritoryData> territorys = new System.Collections.Generic.List<game_common.net_msg.GuildTerritoryData>();
		
		/// <summary>
		/// 该公会可攻击总次数
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"total_attack_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int total_attack_times;
		
		/// <summary>
		/// 该公会红方公会名（该结构体所在的对象是自己则摆放红方公会名，否则摆放蓝方公会名）
		/// </summary>
		[global::System.ComponentModel.DefaultValue("")]
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"oppose_guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string oppose_guild_name = "";
		
		/// <summary>
		/// 该公会总得分
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"total_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int total_score;
		
		/// <summary>
		/// 该公会其他成员具体的攻城战数据
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, Name=@"member_siege_war_datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<game_common.net_msg.GuildMemberSiegeWarData> member_siege_war_datas = new System.Collections.Generic.List<game_common.net_msg.GuildMemberSiegeWarData>();
		
		/// <summary>
		/// 0：未发放奖励 1：已发放奖励
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"has_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int has_result;
		
		/// <summary>
		/// 0：成功，1：fail
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"error_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int error_id;
		
  
		public GuildSiegeWarData()
		{
            // This id is the one passed to LuaProtoUtility for this message's unknown fields;
            // nested items use their own ids.
            MsgId = 2207792294;
		}

		/// <summary>
		/// Uses the same header loop as GuildMemberSiegeWarData.Read, with two repeated sub-message
		/// fields. Field 3 builds GuildTerritoryData items and field 7 builds
		/// GuildMemberSiegeWarData items, each read recursively within its own sub-item bounds. A
		/// nested member's attack_records are therefore filled during this same call.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
            extend = null;
			int field = -1;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        guild_id = reader.ReadInt32();
                        break;
                    case 2:
                        guild_name = reader.ReadString();
                        break;
                    case 3:
                        {
                            var subFieldNumber = reader.FieldNumber;
                            // Cleared per run exactly like attack_records; the same pattern
                            // repeats for field 7 below.
                            territorys.Clear();
                            do
                            {
                                var tk = ProtoReader.StartSubItem(reader);
                                var item = new GuildTerritoryData();
                                item.Read(reader);
                                territorys.Add(item);
                                ProtoReader.EndSubItem(tk, reader);
                            } while (reader.TryReadFieldHeader(subFieldNumber));
                        }
                        break;
                    case 4:
                        total_attack_times = reader.ReadInt32();
                        break;
                    case 5:
                        oppose_guild_name = reader.ReadString();
                        break;
                    case 6:
                        total_score = reader.ReadInt32();
                        break;
                    case 7:
                        {
                            var subFieldNumber = reader.FieldNumber;
                            member_siege_war_datas.Clear();
                            do
                            {
                                var tk = ProtoReader.StartSubItem(reader);
                                // A fresh instance per element means each member starts with its
                                // constructor's defaults and its own MsgId, so no values leak
                                // between entries.
                                var item = new GuildMemberSiegeWarData();
                                item.Read(reader);
                                member_siege_war_datas.Add(item);
                                ProtoReader.EndSubItem(tk, reader);
                            } while (reader.TryReadFieldHeader(subFieldNumber));
                        }
                        break;
                    case 8:
                        has_result = reader.ReadInt32();
                        break;
                    case 9:
                        error_id = reader.ReadInt32();
                        break;
                    default:
                        {
                            var lua = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, field);
                        }
                        break;
                }
            }
		}

		/// <summary>
		/// Writes fields 1 to 9 in order under the same default-skipping rule. Both lists are
		/// written element by element with a header each, and each nested Write runs between
		/// StartSubItem and EndSubItem so its length can be filled in.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
            if (guild_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(guild_id, writer);
            }
            if (guild_name != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(guild_name, writer);
            }
            if (territorys != null)
            {
                foreach (var item in territorys)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    var tk = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(tk, writer);
                }
            }
            if (total_attack_times != default(int))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(total_attack_times, writer);
            }
            if (oppose_guild_name != "")
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(oppose_guild_name, writer);
            }
            if (total_score != default(int))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(total_score, writer);
            }
            if (member_siege_war_datas != null)
            {
                foreach (var item in member_siege_war_datas)
                {
                    ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                    var tk = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(tk, writer);
                }
            }
            if (has_result != default(int))
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt32(has_result, writer);
            }
            // An error_id of 0 is the default and is never sent; a freshly constructed reader that
            // sees no field 9 holds 0.
            if (error_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(error_id, writer);
            }
        }
	}
	
	//GuildSiegeWarStateRecord
	[global::ProtoBuf.ProtoContract(Name="GuildSiegeWarStateRecord")]
	[System.Serializable]
	public class GuildSiegeWarStateRecord : global::ProtoBuf.Net.Msg 
	{
		/// <summary>
		/// Unknown-field table for this two-field record, filled and reset by Read as in the
		/// classes above.
		/// </summary>
		public XLua.LuaTable extend;
		/// <summary>
		/// 状态 ：0 服务器主动广播的不是状态 ，1 准备阶段
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int state;
		
		/// <summary>
		/// 该状态结束时间
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state_end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int state_end_time;
		
		public GuildSiegeWarStateRecord()
		{
            MsgId = 3030872107;
		}

		/// <summary>
		/// Only fields 1 and 2 are known; any other field number goes to extend.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
            extend = null;
			int field = -1;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        state = reader.ReadInt32();
                        break;
                    case 2:
                        state_end_time = reader.ReadInt32();
                        break;
                    default:
                        {
                            var lua = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, field);
                        }
                        break;
                }
            }
		}

		/// <summary>
		/// With state and state_end_time both at 0, nothing is written and the record serializes to
		/// zero bytes.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
            if (state != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(state, writer);
            }
            if (state_end_time != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(state_end_time, writer);
            }
		}
    }

    /// <summary>
    /// Holds the id-to-type registrations for the siege war messages. It keeps no state of its own.
    /// </summary>
    public class SiegeWarMsg_register
    {
        /// <summary>
        /// Passes each message type with a numeric id to MsgFactory.RegCreator. For
        /// MsgRequestGetSiegeWarData, MsgResponseGetSiegeWarData, MsgBroadcastGuildTerritoryData,
        /// MsgSiegeWarSingleInfo and MsgBroadcastGuildSiegeWarUpdateData, the id equals the MsgId
        /// set by that class's constructor (for example 1818517777), so a change to one must be
        /// made in both places. None of the three classes defined above is listed here.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<MsgRequestGetSiegeWarData>(1818517777);
            MsgFactory.RegCreator<MsgResponseGetSiegeWarData>(2332887865);
            MsgFactory.RegCreator<MsgBroadcastGuildTerritoryData>(1340268995);
            MsgFactory.RegCreator<MsgSiegeWarSingleInfo>(1242649690);
            MsgFactory.RegCreator<MsgBroadcastGuildSiegeWarUpdateData>(2069418884);
            MsgFactory.RegCreator<MsgResponseGuildMemSiegeWaorInfo>(2841463971);
            MsgFactory.RegCreator<MsgRequestAttackGuildTerritory>(2252395442);
            MsgFactory.RegCreator<MsgResponseAttackGuildTerritory>(1968387476);
        }
    }
}
