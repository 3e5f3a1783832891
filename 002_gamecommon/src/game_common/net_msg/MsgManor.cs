/*
 * Copies and merges the manor, city, fight and temple message types field by field, and holds the
 * protobuf Read and Write bodies for the temple and temple-reward messages. Copy makes dest mirror
 * src: scalars are assigned as they are, string lists are refilled, and items inside lists are
 * rebuilt as new objects through the item helper's Copy. Merge overwrites a scalar only when src
 * holds a nonzero or non-empty value, yet it still replaces every list outright, so an empty src
 * list empties dest. Read walks field headers and sends any unlisted field number into a Lua table
 * in extend, and Write leaves out fields that hold their default value.
 */
using System;
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestIsSignManorHelper
    {
        /// <summary>
        /// Copy and Merge for this request both leave dest as it is.
        /// </summary>
        public static void Copy(MsgRequestIsSignManor dest, MsgRequestIsSignManor src)
        {
        }

        public static void Merge(MsgRequestIsSignManor dest, MsgRequestIsSignManor src)
        {
        }
    }

    public class MsgResponseIsSignManorHelper
    {
        /// <summary>
        /// Copy assigns all four fields whatever their values, so a zero in src does overwrite
        /// dest. Use it when dest must end up identical to src.
        /// </summary>
        public static void Copy(MsgResponseIsSignManor dest, MsgResponseIsSignManor src)
        {
            dest.is_sign = src.is_sign;
            dest.sign_up_state = src.sign_up_state;
            dest.fight_state = src.fight_state;
            dest.fight_type = src.fight_type;
        }

        /// <summary>
        /// Each field is taken from src only when it is nonzero. For example, dest {is_sign=1,
        /// fight_type=3} merged with src {is_sign=0, fight_type=5} gives {is_sign=1, fight_type=5}.
        /// A src zero can never reset a dest value back to 0; Copy does that.
        /// </summary>
        public static void Merge(MsgResponseIsSignManor dest, MsgResponseIsSignManor src)
        {
            if (src.is_sign != (int)0)
            {
                dest.is_sign = src.is_sign;
            }
            if (src.sign_up_state != (int)0)
            {
                dest.sign_up_state = src.sign_up_state;
            }
            if (src.fight_state != (int)0)
            {
                dest.fight_state = src.fight_state;
            }
            if (src.fight_type != (int)0)
            {
                dest.fight_type = src.fight_type;
            }
        }
    }

    public class GuildManorCityGameHelper
    {
        public static void Copy(GuildManorCityGame dest, GuildManorCityGame src)
        {
            dest.id = src.id;
            dest.city_state = src.city_state;
            dest.owner = src.owner;
            // Clearing first makes dest hold exactly src's entries, in src's order. Without the
            // Clear, repeated copies would keep adding the same names.
            dest.fight_list.Clear();
            foreach (string p in src.fight_list)
            {
                dest.fight_list.Add(p);
            }
            dest.state_time = src.state_time;
        }

        public static void Merge(GuildManorCityGame dest, GuildManorCityGame src)
        {
            // Scalars follow the Merge rule: id, city_state and state_time are taken only when
            // nonzero, and owner only when it is not the empty string.
            if (src.id != 0)
            {
                dest.id = src.id;
            }
            if (src.city_state != (int)0)
            {
                dest.city_state = src.city_state;
            }
            if (src.owner != "")
            {
                dest.owner = src.owner;
            }
            // Unlike the scalars, fight_list is replaced whatever src holds. A src with no entries
            // leaves dest with an empty list, not with its old one.
            dest.fight_list.Clear();
            foreach (string p in src.fight_list)
            {
                dest.fight_list.Add(p);
            }
            if (src.state_time != (int)0)
            {
                dest.state_time = src.state_time;
            }
        }
    }

    public class MsgRequestManorCityHelper
    {
        public static void Copy(MsgRequestManorCity dest, MsgRequestManorCity src)
        {
        }

        public static void Merge(MsgRequestManorCity dest, MsgRequestManorCity src)
        {
        }
    }

    public class MsgResponseManorCityHelper
    {
        public static void Copy(MsgResponseManorCity dest, MsgResponseManorCity src)
        {
            // Each city is rebuilt as a new GuildManorCityGame through Copy, so dest and src do
            // not share item objects. Later edits to an item in one list do not reach the other.
            dest.city_list.Clear();
            foreach (GuildManorCityGame p in src.city_list)
            {
                GuildManorCityGame p_1 = new GuildManorCityGame();
                GuildManorCityGameHelper.Copy(p_1, p);
                dest.city_list.Add(p_1);
            }
        }

        /// <summary>
        /// Merge here does exactly what Copy does, because the message has only a list and lists
        /// are always replaced. A dest with 3 cities merged with a src holding 1 ends with that 1
        /// city.
        /// </summary>
        public static void Merge(MsgResponseManorCity dest, MsgResponseManorCity src)
        {
            dest.city_list.Clear();
            foreach (GuildManorCityGame p in src.city_list)
            {
                GuildManorCityGame p_1 = new GuildManorCityGame();
                GuildManorCityGameHelper.Copy(p_1, p);
                dest.city_list.Add(p_1);
            }
        }
    }

    public class MsgRequestEnterManorSceneHelper
    {
        public static void Copy(MsgRequestEnterManorScene dest, MsgRequestEnterManorScene src)
        {
        }

        public static void Merge(MsgRequestEnterManorScene dest, MsgRequestEnterManorScene src)
        {
        }
    }

    public class MsgRequestQuitManorSceneHelper
    {
        public static void Copy(MsgRequestQuitManorScene dest, MsgRequestQuitManorScene src)
        {
        }

        public static void Merge(MsgRequestQuitManorScene dest, MsgRequestQuitManorScene src)
        {
        }
    }

    public class MsgRequestManorFightHelper
    {
        public static void Copy(MsgRequestManorFight dest, MsgRequestManorFight src)
        {
        }

        public static void Merge(MsgRequestManorFight dest, MsgRequestManorFight src)
        {
        }
    }

    public class ManorFightPlayerHelper
    {
        public static void Copy(ManorFightPlayer dest, ManorFightPlayer src)
        {
            dest.player_id = src.player_id;
            dest.player_name = src.player_name;
            dest.score = src.score;
        }

        /// <summary>
        /// player_id is compared against an unsigned zero and player_name against the empty string.
        /// Only non-default values from src replace what dest holds.
        /// </summary>
        public static void Merge(ManorFightPlayer dest, ManorFightPlayer src)
        {
            if (src.player_id != (uint)0)
            {
                dest.player_id = src.player_id;
            }
            if (src.player_name != "")
            {
                dest.player_name = src.player_name;
            }
            if (src.score != (int)0)
            {
                dest.score = src.score;
            }
        }
    }

    public class ManorFightGuildHelper
    {
        public static void Copy(ManorFightGuild dest, ManorFightGuild src)
        {
            dest.guild_name = src.guild_name;
            dest.guild_score = src.guild_score;
            // Players are deep-copied one by one through ManorFightPlayerHelper.Copy, so the new
            // list owns its own ManorFightPlayer objects.
            dest.player_list.Clear();
            foreach (ManorFightPlayer p in src.player_list)
            {
                ManorFightPlayer p_1 = new ManorFightPlayer();
                ManorFightPlayerHelper.Copy(p_1, p);
                dest.player_list.Add(p_1);
            }
            dest.camp = src.camp;
        }

        public static void Merge(ManorFightGuild dest, ManorFightGuild src)
        {
            if (src.guild_name != "")
            {
                dest.guild_name = src.guild_name;
            }
            if (src.guild_score != (int)0)
            {
                dest.guild_score = src.guild_score;
            }
            // Even in Merge, the player list is rebuilt with ManorFightPlayerHelper.Copy, not
            // Merge. A src player with score 0 therefore gives a dest player with score 0, and
            // players found only in dest are dropped.
            dest.player_list.Clear();
            foreach (ManorFightPlayer p in src.player_list)
            {
                ManorFightPlayer p_1 = new ManorFightPlayer();
                ManorFightPlayerHelper.Copy(p_1, p);
                dest.player_list.Add(p_1);
            }
            if (src.camp != (int)0)
            {
                dest.camp = src.camp;
            }
        }
    }

    public class TowerManorFightHelper
    {
        public static void Copy(TowerManorFight dest, TowerManorFight src)
        {
            dest.tower_id = src.tower_id;
            dest.hp_left = src.hp_left;
        }

        public static void Merge(TowerManorFight dest, TowerManorFight src)
        {
            if (src.tower_id != (int)0)
            {
                dest.tower_id = src.tower_id;
            }
            // A src hp_left of 0 leaves dest's earlier hp_left in place. To record a tower at 0,
            // call Copy rather than Merge.
            if (src.hp_left != (int)0)
            {
                dest.hp_left = src.hp_left;
            }
        }
    }

    public class MsgResponseManorFightHelper
    {
        public static void Copy(MsgResponseManorFight dest, MsgResponseManorFight src)
        {
            // Guilds are rebuilt through ManorFightGuildHelper.Copy, which in turn rebuilds each
            // guild's players. The whole guild, player and tower tree in dest is therefore new
            // objects.
            dest.guild_list.Clear();
            foreach (ManorFightGuild p in src.guild_list)
            {
                ManorFightGuild p_1 = new ManorFightGuild();
                ManorFightGuildHelper.Copy(p_1, p);
                dest.guild_list.Add(p_1);
            }
            dest.tower_list.Clear();
            foreach (TowerManorFight p in src.tower_list)
            {
                TowerManorFight p_2 = new TowerManorFight();
                TowerManorFightHelper.Copy(p_2, p);
                dest.tower_list.Add(p_2);
            }
            dest.fight_type = src.fight_type;
        }

        public static void Merge(MsgResponseManorFight dest, MsgResponseManorFight src)
        {
            // Both lists are replaced outright as in Copy. Only fight_type follows the nonzero
            // rule, so a src with fight_type 0 keeps dest's fight type but still swaps in src's
            // guilds and towers.
            dest.guild_list.Clear();
            foreach (ManorFightGuild p in src.guild_list)
            {
                ManorFightGuild p_1 = new ManorFightGuild();
                ManorFightGuildHelper.Copy(p_1, p);
                dest.guild_list.Add(p_1);
            }
            dest.tower_list.Clear();
            foreach (TowerManorFight p in src.tower_list)
            {
                TowerManorFight p_2 = new TowerManorFight();
                TowerManorFightHelper.Copy(p_2, p);
                dest.tower_list.Add(p_2);
            }
            if (src.fight_type != (int)0)
            {
                dest.fight_type = src.fight_type;
            }
        }
    }

    public class MsgNoticeFightOverHelper
    {
        public static void Copy(MsgNoticeFightOver dest, MsgNoticeFightOver src)
        {
            dest.is_timeout = src.is_timeout;
            dest.is_win = src.is_win;
        }

        public static void Merge(MsgNoticeFightOver dest, MsgNoticeFightOver src)
        {
            // is_timeout and is_win are ints. A src value of 0 is treated as unset, so Merge can
            // turn them on but never back to 0.
            if (src.is_timeout != (int)0)
            {
                dest.is_timeout = src.is_timeout;
            }
            if (src.is_win != (int)0)
            {
                dest.is_win = src.is_win;
            }
        }
    }

    public class MsgNoticeReliveTimeHelper
    {
        public static void Copy(MsgNoticeReliveTime dest, MsgNoticeReliveTime src)
        {
            dest.relive_time = src.relive_time;
        }

        public static void Merge(MsgNoticeReliveTime dest, MsgNoticeReliveTime src)
        {
            // A relive_time of 0 in src leaves dest's earlier relive_time unchanged.
            if (src.relive_time != (int)0)
            {
                dest.relive_time = src.relive_time;
            }
        }
    }

    /// <summary>
    /// A protobuf message with three optional fields numbered 1 to 3. The MsgId set in the
    /// constructor tags the type, and any other field numbers met while reading are kept in extend.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseManorTemple")]
    public class MsgResponseManorTemple : ProtoBuf.Net.Msg 
    {
        /// <summary>
        /// Lua table for fields whose numbers Read does not list. It stays null until the first
        /// such field is read and is reset at the start of every Read.
        /// </summary>
        public global::XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_show", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgGameCommonPlayerBase player_show = null;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string guild_name = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"win_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int win_cnt = (int)0;

        public MsgResponseManorTemple()
        {
            // The fixed message id for this type. It is also passed to LuaProtoUtility when
            // unlisted fields are stored.
            MsgId = 732788181u;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Clearing extend first stops a reused instance from keeping unlisted fields left from
            // an earlier read.
            extend = null;
            int field = 0;
            // The loop runs until ReadFieldHeader returns 0, which ends the current message.
            // Fields may arrive in any order and are handled one header at a time.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch(field)
                {
                    case 1:
                    {
                        // StartSubItem limits the reader to the nested message's bytes, so
                        // player_show.Read stops at its end. EndSubItem then returns to the outer
                        // message. An existing player_show object is reused rather than replaced.
                        SubItemToken subltoken = ProtoReader.StartSubItem(reader);
                        if (player_show == null)
                        {
                            player_show = new MsgGameCommonPlayerBase();
                        }
                        player_show.Read(reader);
                        ProtoReader.EndSubItem(subltoken, reader);
                        break;
                    }
                    case 2:
                        guild_name = reader.ReadString();
                        break;
                    case 3:
                        win_cnt = reader.ReadInt32();
                        break;
                    default:
                        // Any field number other than 1 to 3 ends up here. The table is created on
                        // the first such field and filled through ReadFieldItem with the reader,
                        // MsgId and field number. This path relies on LuaManager.Instance.LuaEnv
                        // being available at that moment.
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
                        break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Field 1 is written length-delimited (WireType.String). The sub-item token frames the
            // nested bytes, matching the StartSubItem and EndSubItem pair in Read. A null
            // player_show writes nothing.
            if (player_show != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(player_show, writer);
                player_show.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // An empty guild_name is left out of the output. A reader then sees the field's
            // default, which is the empty string again.
            if (guild_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(guild_name, writer);
            }
            if (win_cnt != (int)0)
            {
                // Variant with WriteInt32 matches the TwosComplement format declared on the field
                // and the ReadInt32 in Read. A win_cnt of 0 is not written.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(win_cnt, writer);
            }
        }

    }

    public class MsgResponseManorTempleHelper
    {
        /// <summary>
        /// Copy mirrors src's player_show. A null in src makes dest null; otherwise the values are
        /// copied into dest's existing object, or into a new one if dest had none.
        /// </summary>
        public static void Copy(MsgResponseManorTemple dest, MsgResponseManorTemple src)
        {
            if (src.player_show == null)
            {
                dest.player_show = null;
            }
            else
            {
                if (dest.player_show == null)
                {
                    dest.player_show = new MsgGameCommonPlayerBase();
                }
                MsgGameCommonPlayerBaseHelper.Copy(dest.player_show, src.player_show);
            }
            dest.guild_name = src.guild_name;
            dest.win_cnt = src.win_cnt;
        }

        public static void Merge(MsgResponseManorTemple dest, MsgResponseManorTemple src)
        {
            // Merge never clears player_show. A null in src leaves dest's object alone, and a
            // non-null one is merged field by field through MsgGameCommonPlayerBaseHelper.Merge
            // into dest's object, created first if missing.
            if (src.player_show != null)
            {
                if (dest.player_show == null)
                {
                    dest.player_show = new MsgGameCommonPlayerBase();
                }
                MsgGameCommonPlayerBaseHelper.Merge(dest.player_show, src.player_show);
            }
            if (src.guild_name != "")
            {
                dest.guild_name = src.guild_name;
            }
            if (src.win_cnt != (int)0)
            {
                dest.win_cnt = src.win_cnt;
            }
        }
    }

    public class MsgRequestManorTempleHelper
    {
        public static void Copy(MsgRequestManorTemple dest, MsgRequestManorTemple src)
        {
        }

        public static void Merge(MsgRequestManorTemple dest, MsgRequestManorTemple src)
        {
        }
    }

    /// <summary>
    /// Carries only its MsgId. Read and Write do nothing, and extend is never assigned in this
    /// class.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestTempleRewardState")]
    public class MsgRequestTempleRewardState : ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;

        public MsgRequestTempleRewardState()
        {
            MsgId = 2202929796u;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }

    }

    public class MsgRequestTempleRewardStateHelper
    {
        public static void Copy(MsgRequestTempleRewardState dest, MsgRequestTempleRewardState src)
        {
        }

        public static void Merge(MsgRequestTempleRewardState dest, MsgRequestTempleRewardState src)
        {
        }
    }

    /// <summary>
    /// One optional int field, state, numbered 1. It uses the same read loop and Lua handling for
    /// unlisted fields as MsgResponseManorTemple.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseTempleRewardState")]
    public class MsgResponseTempleRewardState : ProtoBuf.Net.Msg 
    {
        public global::XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int state = (int)0;

        public MsgResponseTempleRewardState()
        {
            MsgId = 1937033985u;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Reset before reading so unlisted fields from an earlier message do not stay attached
            // to a reused instance.
            extend = null;
            int field = 0;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch(field)
                {
                    case 1:
                        state = reader.ReadInt32();
                        break;
                    default:
                        // Field numbers other than 1 go into extend, which is created on the first
                        // such field through LuaProtoUtility using this type's MsgId.
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
                        break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // A state of 0 is not written, so a receiver reading into a new instance gets its
            // initial 0 back.
            if (state != (int)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(state, writer);
            }
        }

    }

    public class MsgResponseTempleRewardStateHelper
    {
        public static void Copy(MsgResponseTempleRewardState dest, MsgResponseTempleRewardState src)
        {
            dest.state = src.state;
        }

        public static void Merge(MsgResponseTempleRewardState dest, MsgResponseTempleRewardState src)
        {
            // A src state of 0 leaves dest.state unchanged.
            if (src.state != (int)0)
            {
                dest.state = src.state;
            }
        }
    }

    /// <summary>
    /// Like MsgRequestTempleRewardState, this message holds no fields of its own. Read and Write
    /// are empty, and the message carries only its MsgId.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestTakeTempleReward")]
    public class MsgRequestTakeTempleReward : ProtoBuf.Net.Msg 
    {
        public global::XLua.LuaTable extend;

        public MsgRequestTakeTempleReward()
        {
            MsgId = 2186197973u;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }

    }

    public class MsgRequestTakeTempleRewardHelper
    {
        public static void Copy(MsgRequestTakeTempleReward dest, MsgRequestTakeTempleReward src)
        {
        }

        public static void Merge(MsgRequestTakeTempleReward dest, MsgRequestTakeTempleReward src)
        {
        }
    }

    public class GuildManorCityHelper
    {
        /// <summary>
        /// Handles GuildManorCity with the same field rules as GuildManorCityGameHelper: all
        /// scalars assigned and fight_list refilled.
        /// </summary>
        public static void Copy(GuildManorCity dest, GuildManorCity src)
        {
            dest.id = src.id;
            dest.city_state = src.city_state;
            dest.owner = src.owner;
            dest.fight_list.Clear();
            foreach (string p in src.fight_list)
            {
                dest.fight_list.Add(p);
            }
            dest.state_time = src.state_time;
        }

        /// <summary>
        /// Merge takes id, city_state, owner and state_time only when non-default, but always
        /// replaces fight_list.
        /// </summary>
        public static void Merge(GuildManorCity dest, GuildManorCity src)
        {
            if (src.id != 0)
            {
                dest.id = src.id;
            }
            if (src.city_state != (int)0)
            {
                dest.city_state = src.city_state;
            }
            if (src.owner != "")
            {
                dest.owner = src.owner;
            }
            dest.fight_list.Clear();
            foreach (string p in src.fight_list)
            {
                dest.fight_list.Add(p);
            }
            if (src.state_time != (int)0)
            {
                dest.state_time = src.state_time;
            }
        }
    }

    public class GuildManorHelper
    {
        public static void Copy(GuildManor dest, GuildManor src)
        {
            // Each of the three string lists is cleared and refilled in src order. Cities are
            // rebuilt as new objects through GuildManorCityHelper.Copy.
            dest.sign_up_list.Clear();
            foreach (string p in src.sign_up_list)
            {
                dest.sign_up_list.Add(p);
            }
            dest.city_list.Clear();
            foreach (GuildManorCity p in src.city_list)
            {
                GuildManorCity p_1 = new GuildManorCity();
                GuildManorCityHelper.Copy(p_1, p);
                dest.city_list.Add(p_1);
            }
            dest.manor_state = src.manor_state;
            dest.fight_guild_list.Clear();
            foreach (string p in src.fight_guild_list)
            {
                dest.fight_guild_list.Add(p);
            }
            dest.today_fight_cnt = src.today_fight_cnt;
            dest.lose_guild_list.Clear();
            foreach (string p in src.lose_guild_list)
            {
                dest.lose_guild_list.Add(p);
            }
            dest.match_cnt = src.match_cnt;
            dest.max_fight_cnt = src.max_fight_cnt;
        }

        public static void Merge(GuildManor dest, GuildManor src)
        {
            // All four lists are replaced just as in Copy, whatever src holds. The four counters
            // and manor_state follow the nonzero rule. For example, dest today_fight_cnt 2 merged
            // with src today_fight_cnt 0 and an empty sign_up_list keeps 2 but empties
            // sign_up_list.
            dest.sign_up_list.Clear();
            foreach (string p in src.sign_up_list)
            {
                dest.sign_up_list.Add(p);
            }
            dest.city_list.Clear();
            foreach (GuildManorCity p in src.city_list)
            {
                GuildManorCity p_1 = new GuildManorCity();
                GuildManorCityHelper.Copy(p_1, p);
                dest.city_list.Add(p_1);
            }
            if (src.manor_state != (int)0)
            {
                dest.manor_state = src.manor_state;
            }
            dest.fight_guild_list.Clear();
            foreach (string p in src.fight_guild_list)
            {
                dest.fight_guild_list.Add(p);
            }
            if (src.today_fight_cnt != (int)0)
            {
                dest.today_fight_cnt = src.today_fight_cnt;
            }
            dest.lose_guild_list.Clear();
            foreach (string p in src.lose_guild_list)
            {
                dest.lose_guild_list.Add(p);
            }
            if (src.match_cnt != (int)0)
            {
                dest.match_cnt = src.match_cnt;
            }
            if (src.max_fight_cnt != (int)0)
            {
                dest.max_fight_cnt = src.max_fight_cnt;
            }
        }
    }

    public class ManorTempleHelper
    {
        /// <summary>
        /// Same shape as MsgResponseManorTempleHelper.Copy, but player_show is a ServicePlayerShow
        /// copied through ServicePlayerShowHelper, and player_id is copied as well.
        /// </summary>
        public static void Copy(ManorTemple dest, ManorTemple src)
        {
            if (src.player_show == null)
            {
                dest.player_show = null;
            }
            else
            {
                if (dest.player_show == null)
                {
                    dest.player_show = new ServicePlayerShow();
                }
                ServicePlayerShowHelper.Copy(dest.player_show, src.player_show);
            }
            dest.guild_name = src.guild_name;
            dest.win_cnt = src.win_cnt;
            dest.player_id = src.player_id;
        }

        public static void Merge(ManorTemple dest, ManorTemple src)
        {
            // A null src player_show leaves dest's object in place. Otherwise the values are
            // merged into dest's object, created if missing.
            if (src.player_show != null)
            {
                if (dest.player_show == null)
                {
                    dest.player_show = new ServicePlayerShow();
                }
                ServicePlayerShowHelper.Merge(dest.player_show, src.player_show);
            }
            if (src.guild_name != "")
            {
                dest.guild_name = src.guild_name;
            }
            if (src.win_cnt != (int)0)
            {
                dest.win_cnt = src.win_cnt;
            }
            // player_id is unsigned, so only a src value above 0 replaces dest's.
            if (src.player_id != (uint)0)
            {
                dest.player_id = src.player_id;
            }
        }
    }

    public class MsgNoticeManorPrepareHelper
    {
        public static void Copy(MsgNoticeManorPrepare dest, MsgNoticeManorPrepare src)
        {
            dest.fight_cnt = src.fight_cnt;
        }

        public static void Merge(MsgNoticeManorPrepare dest, MsgNoticeManorPrepare src)
        {
            // A src fight_cnt of 0 leaves dest.fight_cnt as it was.
            if (src.fight_cnt != (int)0)
            {
                dest.fight_cnt = src.fight_cnt;
            }
        }
    }
}
