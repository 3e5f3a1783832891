/*
 * Defines the team-related network messages as protobuf contracts, each with its own
 * field-by-field Read and Write, plus static helpers that copy or merge message contents and a
 * table that binds message types to ids. Each message class derives from Msg and sets a fixed
 * MsgId in its constructor. Read walks field headers until the reader reports none left. Known
 * field numbers go into typed fields, and any other field number goes into a Lua table kept in
 * `extend`. Write emits only the declared fields and skips zero values. The Copy and Merge helpers
 * read and write the same public fields that Read and Write use, so the two paths agree on which
 * fields exist.
 */
#pragma warning disable 0169, 0612, 1591
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    /// <summary>
    /// Message carrying a list of target ids plus player id, career and level. Field 1 is repeated,
    /// and the other three are optional int32 fields that Write omits when they are zero.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = "PlayerCrossServerAutoMatch")]
    public class PlayerCrossServerAutoMatch : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Repeated int32 field 1. Write always emits it unpacked, one Variant entry per item. Read
        /// accepts both the unpacked form and the packed, length-delimited form, so either encoding
        /// from the peer fills this list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = "target_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> target_list = new global::System.Collections.Generic.List<int>(); //战队组id
        /// <summary>
        /// Optional fields carry a DefaultValue of 0, matching Write, which skips zeros. A player
        /// id of 0 therefore reads back the same as an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int playerid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int career; //职业
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level;

        /// <summary>
        /// Holds any field numbers this class does not declare, as a Lua table built during Read.
        /// It stays null when the stream has only fields 1 to 4. Write never emits it, so these
        /// extra fields do not survive a Read/Write round trip through this class.
        /// </summary>
        public LuaTable		        extend = null;

        /// <summary>
        /// The id set here must equal the id used for this type wherever creators are registered by
        /// number; otherwise a message read under one id would report another.
        /// </summary>
        public PlayerCrossServerAutoMatch()
        {
            MsgId = 3386014220;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Resetting first means a reused instance does not keep a Lua table from an earlier
            // Read; a table only exists if this read met an unknown field. The typed fields are
            // not reset, so a field absent from the stream keeps its previous value.
            extend = null;
            int nFieldNum = 0;
            // ReadFieldHeader returns 0 at the end of the stream, or at the end of the enclosing
            // sub-item when this message is nested, which is what ends the loop.
            while ((nFieldNum = reader.ReadFieldHeader()) > 0)
            {
                switch (nFieldNum)
                {
                    case 1:
                        // Wire type String on a scalar repeated field means the packed form: one
                        // length-prefixed block holding the varints back to back. StartSubItem
                        // bounds the reader to that block, and HasSubValue stays true until its
                        // bytes run out. For example, a block holding 3 and 7 adds both and then
                        // stops.
                        if (reader.WireType == WireType.String)
                        {
                            var token = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                target_list.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            // Unpacked form: the header for this entry has already been read, so
                            // read its value, then keep reading values while the next header is
                            // field 1 again. Trace: the stream "1:5, 1:9, 2:42" adds 5, adds 9,
                            // finds the next header is 2 and exits. The outer loop then reads
                            // header 2 and sets playerid to 42.
                            int nFieldNumber = reader.FieldNumber;
                            do { target_list.Add(reader.ReadInt32()); }
                            while (reader.TryReadFieldHeader(nFieldNumber));
                        }
                            break;

                    case 2:
                        playerid = reader.ReadInt32();
                        break;

                    case 3:
                        career = reader.ReadInt32();
                        break;

                    case 4:
                        level = reader.ReadInt32();
                        break;

                    default:
                        {
                            // Any unknown field number lands here. The Lua table is created at
                            // most once per Read, keyed by this message's MsgId, and each unknown
                            // field's value is read into it via LuaProtoUtility. This path reaches
                            // LuaManager.Instance, so it depends on the Lua environment being set
                            // up whenever a stream with extra fields is read.
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, nFieldNum);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Emits fields in ascending number order, 1 to 4. Writing is the reverse of Read's typed
        /// cases only; `extend` takes no part.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (target_list != null)
            {
                // Every item is written with its own field-1 header in Variant form. Read's
                // unpacked branch consumes this back-to-back sequence in one pass.
                foreach (var item in target_list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }

            // Zero is the proto default, so it is not written at all. Negative values are still
            // written, as Variant int32.
            if (playerid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(playerid, writer);
            }
            if (career != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(career, writer);
            }
            if (level != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
            }
        }
    }

    /// <summary>
    /// 某个id的副本每日进入的时间
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = "JoinTeamDungeonInfo")]
    public class JoinTeamDungeonInfo : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Optional int32 field 1. The summary above describes it as a dungeon's daily entry times
        /// record. A value of 0 is never written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dungeon_id;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int times;

        public LuaTable extend = null;

        /// <summary>
        /// Fixed MsgId for this type. It also keys the Lua table for unknown fields when this type
        /// is read as a nested entry.
        /// </summary>
        public JoinTeamDungeonInfo()
        {
            MsgId = 253940217;
        }

        /// <summary>
        /// Same header loop as the other messages. When called from JoinTeamDungeonData.Read, the
        /// reader is bounded to one entry's bytes, so the loop ends at that entry's end rather than
        /// at the end of the whole stream.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int nFieldNum = 0;
            while ((nFieldNum = reader.ReadFieldHeader()) > 0)
            {
                switch (nFieldNum)
                {
                    case 1:
                        dungeon_id = reader.ReadInt32();
                        break;
                    case 2:
                        times = reader.ReadInt32();
                        break;
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, nFieldNum);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Writes dungeon_id and times only when non-zero. An entry with both at 0 is written as an
        /// empty sub-message.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (dungeon_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(dungeon_id, writer);
            }
            if (times != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(times, writer);
            }
        }
    }

    /// <summary>
    /// 本人所有副本进度
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = "JoinTeamDungeonData")]
    public class JoinTeamDungeonData : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Repeated embedded messages in field 1, each written as a length-delimited sub-item. Read
        /// fills it with fresh JoinTeamDungeonInfo objects, never reusing existing ones.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = "join_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<JoinTeamDungeonInfo> join_info = new List<JoinTeamDungeonInfo>();

        public LuaTable extend = null;

        public JoinTeamDungeonData()
        {
            MsgId = 1767379917;
        }

        /// <summary>
        /// Only field 1 is typed here. Each entry is delegated to JoinTeamDungeonInfo.Read, and
        /// anything else goes to the Lua `extend` table.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int nFieldNum = 0;
            while ((nFieldNum = reader.ReadFieldHeader()) > 0)
            {
                switch (nFieldNum)
                {
                    case 1:
                        // FieldNumber is the number of the header just read, which is 1 in this
                        // case. It is kept so TryReadFieldHeader can keep pulling consecutive
                        // entries with that same number.
                        int nFieldNumber = reader.FieldNumber;
                        // The list is emptied before the run of entries is read. Entries held
                        // before this Read are dropped rather than appended to.
                        join_info.Clear();
                        do
                        {
                            // StartSubItem reads the length prefix and limits the reader to that
                            // entry. The nested Read's header loop then returns 0 at the entry's
                            // end. EndSubItem must follow, to restore the outer limit before the
                            // next header is read.
                            var token = ProtoReader.StartSubItem(reader);
                            var subDataProto = new JoinTeamDungeonInfo();
                            subDataProto.Read(reader);
                            join_info.Add(subDataProto);
                            ProtoReader.EndSubItem(token, reader);
                        }
                        while (reader.TryReadFieldHeader(nFieldNumber));
                        break;

                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, nFieldNum);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// A null list writes nothing, and an empty list also writes nothing. Either case reads
        /// back as an empty list.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (join_info != null)
            {
                foreach (var subDataProto in join_info)
                {
                    // Each entry gets a String (length-delimited) header. StartSubItem/EndSubItem
                    // around the nested Write let the writer fill in the entry's length prefix
                    // once its bytes are known.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    var subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(subDataProto, writer);
                    subDataProto.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
                }
            }
        }
    }

    /// <summary>
    /// Field-wise copy and merge for TeamPlayer, including its nested UsingFashionData.
    /// </summary>
    public class TeamPlayerHelper
    {
        /// <summary>
        /// Overwrites every listed field of dest with src's value, zeros and empty strings
        /// included, so afterwards dest matches src on these fields.
        /// </summary>
        public static void Copy(TeamPlayer dest, TeamPlayer src)
        {
            dest.index = src.index;
            dest.playerid = src.playerid;
            dest.name = src.name;
            dest.career = src.career;
            dest.modelid = src.modelid;
            dest.fightpoint = src.fightpoint;
            dest.level = src.level;
            dest.hp = src.hp;
            dest.fullhp = src.fullhp;
            dest.state = src.state;
            dest.guildid = src.guildid;
            dest.attendant_templateid = src.attendant_templateid;
            dest.dice_num = src.dice_num;
            dest.world_id = src.world_id;
            dest.wing_id = src.wing_id;
            dest.head_id = src.head_id;
            dest.vip_lv = src.vip_lv;
            // A null source clears dest's fashion data. Otherwise dest's existing object is
            // reused, or one is created, and then filled field by field. This means dest never
            // shares the UsingFashionData instance with src.
            if (src.using_fashion_data == null)
            {
                dest.using_fashion_data = null;
            }
            else
            {
                if (dest.using_fashion_data == null)
                {
                    dest.using_fashion_data = new UsingFashionData();
                }
                UsingFashionDataHelper.Copy(dest.using_fashion_data, src.using_fashion_data);
            }
            dest.god_weapon_id = src.god_weapon_id;
            dest.holy_id = src.holy_id;
            dest.head_frame = src.head_frame;
            dest.using_weapon_fashion_id = src.using_weapon_fashion_id;
            dest.using_weapon_color = src.using_weapon_color;
            dest.using_wing_fashion_id = src.using_wing_fashion_id;
            dest.using_wing_color = src.using_wing_color;
        }

        /// <summary>
        /// Overlays src onto dest, but only where src holds a non-default value: a non-zero number
        /// or a non-empty name. For example, with dest.level = 10, a src.level of 0 leaves 10 in
        /// place, while a src.level of 12 sets it to 12. As a result, Merge can never set a field
        /// back to 0.
        /// </summary>
        public static void Merge(TeamPlayer dest, TeamPlayer src)
        {
            if(src.index != 0)
                dest.index = src.index;
            if(src.playerid != 0)
                dest.playerid = src.playerid;
            // Compared against "", so only the empty string counts as "not set" for the name.
            if(src.name != "")
                dest.name = src.name;
            if(src.career != 0)
                dest.career = src.career;
            if(src.modelid != 0)
                dest.modelid = src.modelid;
            if(src.fightpoint != 0)
                dest.fightpoint = src.fightpoint;
            if(src.level != 0)
                dest.level = src.level;
            if(src.hp != 0)
                dest.hp = src.hp;
            if(src.fullhp != 0)
                dest.fullhp = src.fullhp;
            if(src.state != 0)
                dest.state = src.state;
            if(src.guildid != 0)
                dest.guildid = src.guildid;
            if(src.attendant_templateid != 0)
                dest.attendant_templateid = src.attendant_templateid;
            if(src.dice_num != 0)
                dest.dice_num = src.dice_num;
            if(src.world_id != 0)
                dest.world_id = src.world_id;
            if(src.wing_id != 0)
                dest.wing_id = src.wing_id;
            if(src.head_id != 0)
                dest.head_id = src.head_id;
            if(src.vip_lv != 0)
                dest.vip_lv = src.vip_lv;
            // A null source leaves dest's fashion data unchanged, unlike Copy, which would clear
            // it. Otherwise the nested object is merged with the same non-default rule.
            if (src.using_fashion_data != null)
            {
                if (dest.using_fashion_data == null)
                {
                    dest.using_fashion_data = new UsingFashionData();
                }
                UsingFashionDataHelper.Merge(dest.using_fashion_data, src.using_fashion_data);
            }
            if(src.god_weapon_id != 0)
                dest.god_weapon_id = src.god_weapon_id;
            if(src.holy_id != 0)
                dest.holy_id = src.holy_id;
            if(src.head_frame != 0)
                dest.head_frame = src.head_frame;
            if(src.using_weapon_fashion_id != 0)
                dest.using_weapon_fashion_id = src.using_weapon_fashion_id;
            if(src.using_weapon_color != 0)
                dest.using_weapon_color = src.using_weapon_color;
            if(src.using_wing_fashion_id != 0)
                dest.using_wing_fashion_id = src.using_wing_fashion_id;
            if(src.using_wing_color != 0)
                dest.using_wing_color = src.using_wing_color;
        }
    }

    /// <summary>
    /// Copy and merge for TeamMatchInfo. Merge skips zero numbers and an empty leader name, the
    /// same rule TeamPlayerHelper.Merge uses.
    /// </summary>
    public class TeamMatchInfoHelper
    {
        public static void Copy(TeamMatchInfo dest, TeamMatchInfo src)
        {
            // Plain assignment of every field, so dest ends up equal to src on all eleven.
            dest.teamid = src.teamid;
            dest.leaderid = src.leaderid;
            dest.targetid = src.targetid;
            dest.leadername = src.leadername;
            dest.leaderlvl = src.leaderlvl;
            dest.leadercareer = src.leadercareer;
            dest.curnum = src.curnum;
            dest.maxnum = src.maxnum;
            dest.leader_head_id = src.leader_head_id;
            dest.combat = src.combat;
            dest.match_time = src.match_time;
        }

        public static void Merge(TeamMatchInfo dest, TeamMatchInfo src)
        {
            if(src.teamid != 0)
                dest.teamid = src.teamid;
            if(src.leaderid != 0)
                dest.leaderid = src.leaderid;
            if(src.targetid != 0)
                dest.targetid = src.targetid;
            if(src.leadername != "")
                dest.leadername = src.leadername;
            if(src.leaderlvl != 0)
                dest.leaderlvl = src.leaderlvl;
            if(src.leadercareer != 0)
                dest.leadercareer = src.leadercareer;
            if(src.curnum != 0)
                dest.curnum = src.curnum;
            if(src.maxnum != 0)
                dest.maxnum = src.maxnum;
            if(src.leader_head_id != 0)
                dest.leader_head_id = src.leader_head_id;
            if(src.combat != 0)
                dest.combat = src.combat;
            if(src.match_time != 0)
                dest.match_time = src.match_time;
        }
    }

    /// <summary>
    /// Copy and merge for TeamInfo, whose player list holds TeamPlayer objects and whose target
    /// list holds plain values.
    /// </summary>
    public class TeamInfoHelper
    {
        public static void Copy(TeamInfo dest, TeamInfo src)
        {
            dest.teamid = src.teamid;
            dest.leaderid = src.leaderid;
            dest.targetid = src.targetid;
            dest.minlevel = src.minlevel;
            dest.maxlevel = src.maxlevel;
            dest.teamstate = src.teamstate;
            // Players are deep-copied: each entry becomes a new TeamPlayer filled by
            // TeamPlayerHelper.Copy. Later edits to src's players therefore do not show up in
            // dest.
            dest.playerlist.Clear();
            foreach(var item in src.playerlist)
            {
                var helper = new TeamPlayer();
                TeamPlayerHelper.Copy(helper, item);
                dest.playerlist.Add(helper);
            }
            dest.dungeonid = src.dungeonid;
            dest.formation_id = src.formation_id;
            // The target list is rebuilt from src's items, so dest keeps its own list object but
            // ends up with src's contents in src's order.
            dest.target_list.Clear();
            foreach(var item in src.target_list)
            {
                dest.target_list.Add(item);
            }

            dest.auto_cross = src.auto_cross;
        }

        public static void Merge(TeamInfo dest, TeamInfo src)
        {
            if(src.teamid != 0)
                dest.teamid = src.teamid;
            if(src.leaderid != 0)
                dest.leaderid = src.leaderid;
            if(src.targetid != 0)
                dest.targetid = src.targetid;
            if(src.minlevel != 0)
                dest.minlevel = src.minlevel;
            if(src.maxlevel != 0)
                dest.maxlevel = src.maxlevel;
            if(src.teamstate != 0)
                dest.teamstate = src.teamstate;
            // Unlike the scalar fields, the player list is always replaced, not overlaid. A src
            // with an empty playerlist leaves dest with no players. Entries are copied with
            // TeamPlayerHelper.Copy, not merged.
            dest.playerlist.Clear();
            foreach(var item in src.playerlist)
            {
                var helper = new TeamPlayer();
                TeamPlayerHelper.Copy(helper, item);
                dest.playerlist.Add(helper);
            }
            if(src.dungeonid != 0)
                dest.dungeonid = src.dungeonid;
            if(src.formation_id != 0)
                dest.formation_id = src.formation_id;
            // The target list is likewise replaced outright. An empty source list empties dest's
            // list.
            dest.target_list.Clear();
            foreach(var item in src.target_list)
            {
                dest.target_list.Add(item);
            }
            if(src.auto_cross != 0)
                dest.auto_cross = src.auto_cross;
        }
    }

    /// <summary>
    /// Copy and merge for TeamCrossServerPackData's single string field.
    /// </summary>
    public class TeamCrossServerPackDataHelper
    {
        public static void Copy(TeamCrossServerPackData dest, TeamCrossServerPackData src)
        {
            dest.team_pack_data = src.team_pack_data;
        }

        /// <summary>
        /// The string is kept unless src holds a value other than "".
        /// </summary>
        public static void Merge(TeamCrossServerPackData dest, TeamCrossServerPackData src)
        {
            if(src.team_pack_data != "")
                dest.team_pack_data = src.team_pack_data;
        }
    }

    public class PlayerCrossServerAutoMatchHelper
    {
        public static void Copy(PlayerCrossServerAutoMatch dest, PlayerCrossServerAutoMatch src)
        {
            // Rebuilds dest's list with src's values rather than sharing src's list object.
            dest.target_list.Clear();
            foreach(var item in src.target_list)
            {
                dest.target_list.Add(item);
            }
            dest.playerid = src.playerid;
            dest.career = src.career;
            dest.level = src.level;
        }

        /// <summary>
        /// The target list is always replaced, even when src's list is empty. Only the three scalar
        /// fields use the skip-zero rule.
        /// </summary>
        public static void Merge(PlayerCrossServerAutoMatch dest, PlayerCrossServerAutoMatch src)
        {
            dest.target_list.Clear();
            foreach(var item in src.target_list)
            {
                dest.target_list.Add(item);
            }
            if(src.playerid != 0)
                dest.playerid = src.playerid;
            if(src.career != 0)
                dest.career = src.career;
            if(src.level != 0)
                dest.level = src.level;
        }
    }

    /// <summary>
    /// Copy and merge for JoinTeamDungeonInfo. Merge keeps dest's dungeon_id or times wherever
    /// src's value is 0.
    /// </summary>
    public class JoinTeamDungeonInfoHelper
    {
        public static void Copy(JoinTeamDungeonInfo dest, JoinTeamDungeonInfo src)
        {
            dest.dungeon_id = src.dungeon_id;
            dest.times = src.times;
        }

        public static void Merge(JoinTeamDungeonInfo dest, JoinTeamDungeonInfo src)
        {
            if(src.dungeon_id != 0)
                dest.dungeon_id = src.dungeon_id;
            if(src.times != 0)
                dest.times = src.times;
        }
    }

    /// <summary>
    /// Copy and merge for JoinTeamDungeonData. Each entry is rebuilt as a new JoinTeamDungeonInfo,
    /// so dest never shares entry objects with src.
    /// </summary>
    public class JoinTeamDungeonDataHelper
    {
        public static void Copy(JoinTeamDungeonData dest, JoinTeamDungeonData src)
        {
            dest.join_info.Clear();
            foreach(var item in src.join_info)
            {
                var helper = new JoinTeamDungeonInfo();
                JoinTeamDungeonInfoHelper.Copy(helper, item);
                dest.join_info.Add(helper);
            }
        }

        /// <summary>
        /// Does the same as Copy: the entry list is fully replaced and entries are copied, not
        /// merged. An empty src therefore empties dest.
        /// </summary>
        public static void Merge(JoinTeamDungeonData dest, JoinTeamDungeonData src)
        {
            dest.join_info.Clear();
            foreach(var item in src.join_info)
            {
                var helper = new JoinTeamDungeonInfo();
                JoinTeamDungeonInfoHelper.Copy(helper, item);
                dest.join_info.Add(helper);
            }
        }
    }

    /// <summary>
    /// Holds the id-to-type table for the team messages.
    /// </summary>
    public class TeamMsg_register
    {
        /// <summary>
        /// Calls MsgFactory.RegCreator once per message type, passing that type as the generic
        /// argument along with a numeric id. For the classes shown here, each id is the same number
        /// that class's constructor assigns to MsgId; for example, MsgTeamInfoRequest uses
        /// 2661887695 in both places. Adding a message means keeping its constructor and its entry
        /// here in step.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<game_common.net_msg.MsgTeamInfoRequest>(2661887695);
            MsgFactory.RegCreator<game_common.net_msg.MsgSelfTeamStateRequest>(2817591138);
            MsgFactory.RegCreator<game_common.net_msg.MsgApplyListRequest>(173017172);
            MsgFactory.RegCreator<game_common.net_msg.MsgCreateTeamRequest>(3428132913);
            MsgFactory.RegCreator<game_common.net_msg.MsgApplyTeamRequest>(3852176803);
            MsgFactory.RegCreator<game_common.net_msg.MsgQuickApplyTeamRequest>(3249147212);
            MsgFactory.RegCreator<game_common.net_msg.MsgAgreeTeamRequest>(1427207118);
            MsgFactory.RegCreator<game_common.net_msg.MsgInviteRequest>(2332591638);
            MsgFactory.RegCreator<game_common.net_msg.MsgAgreeInviteRequest>(600730698);
            MsgFactory.RegCreator<game_common.net_msg.MsgLeaveTeamForTimeRequest>(895272055);
            MsgFactory.RegCreator<game_common.net_msg.MsgBackToTeamRequest>(764986595);
            MsgFactory.RegCreator<game_common.net_msg.MsgLeaveTeamRequest>(3888337829);
            MsgFactory.RegCreator<game_common.net_msg.MsgKickOutRequest>(633681347);
            MsgFactory.RegCreator<game_common.net_msg.MsgChangeLeaderRequest>(197365681);
            MsgFactory.RegCreator<game_common.net_msg.MsgSelfAutoMatchRequest>(1426831937);
            MsgFactory.RegCreator<game_common.net_msg.MsgCancelMatchRequest>(622238194);
            MsgFactory.RegCreator<game_common.net_msg.MsgTeamAutoMatchRequest>(4067346211);
            MsgFactory.RegCreator<game_common.net_msg.MsgCancelTeamMatchRequest>(2893086268);
            MsgFactory.RegCreator<game_common.net_msg.MsgSetTargetRequest>(3925832548);
            MsgFactory.RegCreator<game_common.net_msg.MsgAllTeamListRequest>(2783694800);
            MsgFactory.RegCreator<game_common.net_msg.MsgClearApplyListRequest>(180468671);
            MsgFactory.RegCreator<game_common.net_msg.MsgMatchingInfoRequest>(958554775);
            MsgFactory.RegCreator<game_common.net_msg.MsgCallLeaveTeammateRequest>(3091960029);
            MsgFactory.RegCreator<game_common.net_msg.MsgCallAllOneKeyRequest>(1065994576);
            MsgFactory.RegCreator<game_common.net_msg.MsgTeamMovePosRequest>(3989569893);
            MsgFactory.RegCreator<game_common.net_msg.MsgTeamSetFormationRequest>(1553579980);
            MsgFactory.RegCreator<game_common.net_msg.MsgTeamDiceDataRequest>(4159870920);
            MsgFactory.RegCreator<game_common.net_msg.MsgTeamConfirmLeaveRequest>(3940467063);
            MsgFactory.RegCreator<game_common.net_msg.MsgTeamEnterCrossServerRequest>(3268368763);
            MsgFactory.RegCreator<game_common.net_msg.MsgTeamEnterSelfServerRequest>(2672430909);
            MsgFactory.RegCreator<game_common.net_msg.MsgTeamCrossServerAutoMatchRequest>(428708649);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestMergeTeam>(972122159);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestConfirmMergeTeam>(3682850944);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestTeammateMapId>(2413072507);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestTeamApplyLeader>(4149056715);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestTeamApplyLeaderReply>(3006345012);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestMatchTeamList>(467311667);
            MsgFactory.RegCreator<game_common.net_msg.MsgTeamInfoResponse>(1437951150);
            MsgFactory.RegCreator<game_common.net_msg.MsgSelfTeamStateResponse>(4260094930);
            MsgFactory.RegCreator<game_common.net_msg.MsgTeamateUpdateResponse>(3418135545);
            MsgFactory.RegCreator<game_common.net_msg.MsgApplyListResponse>(855430980);
            MsgFactory.RegCreator<game_common.net_msg.MsgInviteResponse>(2863640438);
            MsgFactory.RegCreator<game_common.net_msg.MsgTeamListResponse>(188715069);
            MsgFactory.RegCreator<game_common.net_msg.MsgUpdateTeamState>(65169550);
            MsgFactory.RegCreator<game_common.net_msg.MsgMatchingInfoResponse>(815937060);
            MsgFactory.RegCreator<game_common.net_msg.MsgCallLeaveTeammateResponse>(2787833688);
            MsgFactory.RegCreator<game_common.net_msg.MsgNoticeJoinTeamResponse>(3876232646);
            MsgFactory.RegCreator<game_common.net_msg.MsgNoticeBeKickOutResponse>(397148750);
            MsgFactory.RegCreator<game_common.net_msg.MsgFormationIdResponse>(1064912570);
            MsgFactory.RegCreator<game_common.net_msg.TeamerDiceData>(649898807);
            MsgFactory.RegCreator<game_common.net_msg.MsgBrocastTeamDiceResponse>(2721775169);
            MsgFactory.RegCreator<game_common.net_msg.MsgTeamConfirmLeaveResponse>(2423990527);
            MsgFactory.RegCreator<game_common.net_msg.MsgTeamResponseStopMatch>(1560816008);
            MsgFactory.RegCreator<game_common.net_msg.MsgTeamResponseNoticeCrossTeam>(3909901951);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseMergeTeamNotice>(3792703086);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseTeammateMapId>(1939632095);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseTeamApplyLeader>(270860003);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseTeamApplyLeaderReply>(1076021522);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseMatchTeamList>(3885130647);
        }
    }

    /// <summary>
    /// Request with no declared fields. Its Read and Write are empty, so it encodes as zero bytes.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = "MsgTeamInfoRequest")]
    public class MsgTeamInfoRequest : global::ProtoBuf.Net.Msg
    {
        public LuaTable		        extend = null;

        public MsgTeamInfoRequest()
        {
            MsgId = 2661887695;
        }
        /// <summary>
        /// Read consumes nothing from the reader and leaves `extend` as it is.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }

    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = "MsgSelfTeamStateRequest")]
    public class MsgSelfTeamStateRequest : global::ProtoBuf.Net.Msg
    {
        public LuaTable		        extend = null;

        public MsgSelfTeamStateRequest()
        {
            MsgId = 2817591138;
        }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }

    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = "MsgApplyListRequest")]
    public class MsgApplyListRequest : global::ProtoBuf.Net.Msg
    {
        public LuaTable		        extend = null;

        public MsgApplyListRequest()
        {
            MsgId = 173017172;
        }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }

    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = "MsgCreateTeamRequest")]
    public class MsgCreateTeamRequest : global::ProtoBuf.Net.Msg
    {
        public LuaTable		        extend = null;

        public MsgCreateTeamRequest()
        {
            MsgId = 3428132913;
        }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }

    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = "MsgApplyTeamRequest")]
    public class MsgApplyTeamRequest : global::ProtoBuf.Net.Msg
    {
        public LuaTable		        extend = null;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "teamid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int teamid;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "applytype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int applytype;

        public MsgApplyTeamRequest()
        {
            MsgId = 3852176803;
        }
        /// <summary>
        /// The while loop's body is the switch itself, with no braces. Each pass reads one header
        /// and handles exactly one field.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int nFieldNum = 0;
            while ((nFieldNum = reader.ReadFieldHeader()) > 0)
                switch (nFieldNum)
                {
                    case 1:
                        teamid = reader.ReadInt32();
                        break;
                    case 2:
                        applytype = reader.ReadInt32();
                        break;

                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, nFieldNum);
                            break;
                        }
                }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Both fields are skipped when zero. A teamid of 0 reads back the same as no teamid.
            if (teamid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(teamid, writer);
            }
            if (applytype != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(applytype, writer);
            }
        }
    }

    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = "MsgQuickApplyTeamRequest")]
    public class MsgQuickApplyTeamRequest : global::ProtoBuf.Net.Msg
    {
        public LuaTable		        extend = null;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "teamid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int teamid;

        public MsgQuickApplyTeamRequest()
        {
            MsgId = 3249147212;
        }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int nFieldNum = 0;
            while ((nFieldNum = reader.ReadFieldHeader()) > 0)
                switch (nFieldNum)
                {
                    case 1:
                        teamid = reader.ReadInt32();
                        break;

                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, nFieldNum);
                            break;
                        }
                }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (teamid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(teamid, writer);
            }
        }
    }

    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = "MsgAgreeTeamRequest")]
    public class MsgAgreeTeamRequest : global::ProtoBuf.Net.Msg
    {
        public LuaTable		        extend = null;

        /// <summary>
        /// Unlike the int player ids elsewhere in this document, this one is unsigned, and it is
        /// read and written with the UInt32 calls.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;

        public MsgAgreeTeamRequest()
        {
            MsgId = 1427207118;
        }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int nFieldNum = 0;
            while ((nFieldNum = reader.ReadFieldHeader()) > 0)
                switch (nFieldNum)
                {
                    case 1:
                        // ReadUInt32 pairs with WriteUInt32 below, keeping the field unsigned in
                        // both directions.
                        playerid = reader.ReadUInt32();
                        break;

                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, nFieldNum);
                            break;
                        }
                }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Zero is omitted here too, so sending player id 0 puts no bytes on the wire.
            if (playerid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
        }
    }

}
#pragma warning restore 0169, 0612, 1591
