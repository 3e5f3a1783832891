/*
 * Copies and merges network message objects field by field, with one static helper class per
 * message type and no state kept between calls. Copy assigns every field of the destination from
 * the source without conditions. Merge assigns a scalar only when the source holds a non-default
 * value: a number other than zero, or a string other than "". This lets a sparse update be laid
 * over an existing message. Both methods handle list fields the same way: the destination list is
 * cleared and refilled with new elements, each filled by the element type's own helper Copy. As a
 * result, the element helpers here are shared by every message that carries those elements.
 */
namespace game_common.net_msg
{
    /// <summary>
    /// Field operations for MsgRequestTakeBossAward. Both methods take dest first and src second,
    /// write into dest in place and return nothing.
    /// </summary>
    public class MsgRequestTakeBossAwardHelper
    {
        public static void Copy(MsgRequestTakeBossAward dest, MsgRequestTakeBossAward src)
        {
            // The assignments are unconditional, so a zero iteruid or inter_id in src overwrites
            // whatever dest held before.
            dest.iteruid = src.iteruid;
            dest.inter_id = src.inter_id;
        }
        /// <summary>
        /// Treats a src field of 0 as "not supplied" and leaves that dest field alone, so Merge can
        /// never set a field back to 0; Copy is the way to carry a zero.
        /// </summary>
        public static void Merge(MsgRequestTakeBossAward dest, MsgRequestTakeBossAward src)
        {
            // Example: dest {iteruid 5, inter_id 9} merged with src {iteruid 0, inter_id 4} ends
            // as {iteruid 5, inter_id 4}.
            if (src.iteruid != 0)
            {
                dest.iteruid = src.iteruid;
            }
            if (src.inter_id != 0)
            {
                dest.inter_id = src.inter_id;
            }
        }
    }

    /// <summary>
    /// Response counterpart of the boss award request, carrying result alongside the same two
    /// identifiers.
    /// </summary>
    public class MsgResponseTakeBossAwardHelper
    {
        public static void Copy(MsgResponseTakeBossAward dest, MsgResponseTakeBossAward src)
        {
            dest.result = src.result;
            dest.iteruid = src.iteruid;
            dest.inter_id = src.inter_id;
        }
        /// <summary>
        /// Each field is tested and written on its own, so the order of the three checks has no
        /// effect on the outcome.
        /// </summary>
        public static void Merge(MsgResponseTakeBossAward dest, MsgResponseTakeBossAward src)
        {
            // A src result of 0 is skipped. Merging a response whose result is 0 onto one that
            // already holds a nonzero result therefore keeps the old nonzero result.
            if (src.result != 0)
            {
                dest.result = src.result;
            }
            if (src.iteruid != 0)
            {
                dest.iteruid = src.iteruid;
            }
            if (src.inter_id != 0)
            {
                dest.inter_id = src.inter_id;
            }
        }
    }

    /// <summary>
    /// Helpers for MsgRequestEnterGuildBossDungeon, whose only handled field is guildName.
    /// </summary>
    public class MsgRequestEnterGuildBossDungeonHelper
    {
        public static void Copy(MsgRequestEnterGuildBossDungeon dest, MsgRequestEnterGuildBossDungeon src)
        {
            dest.guildName = src.guildName;
        }
        public static void Merge(MsgRequestEnterGuildBossDungeon dest, MsgRequestEnterGuildBossDungeon src)
        {
            // guildName is compared with the integer 0 rather than with "", so it is handled as a
            // numeric field, unlike the string names elsewhere in this file.
            if (src.guildName != 0)
            {
                dest.guildName = src.guildName;
            }
        }
    }

    /// <summary>
    /// Single-field response helper; Merge leaves dest.result as it was when src.result is 0.
    /// </summary>
    public class MsgResponseEnterGuildBossDungeonHelper
    {
        public static void Copy(MsgResponseEnterGuildBossDungeon dest, MsgResponseEnterGuildBossDungeon src)
        {
            dest.result = src.result;
        }
        public static void Merge(MsgResponseEnterGuildBossDungeon dest, MsgResponseEnterGuildBossDungeon src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }

    /// <summary>
    /// Both bodies are empty, so either call leaves dest unchanged. They keep the same Copy/Merge
    /// pair available for a message whose helpers copy no fields.
    /// </summary>
    public class MsgRequestEnterGuildCptPublicSceneHelper
    {
        public static void Copy(MsgRequestEnterGuildCptPublicScene dest, MsgRequestEnterGuildCptPublicScene src)
        {
        }
        public static void Merge(MsgRequestEnterGuildCptPublicScene dest, MsgRequestEnterGuildCptPublicScene src)
        {
        }
    }

    /// <summary>
    /// Response helper with result as its only field, following the same zero-means-unset rule in
    /// Merge.
    /// </summary>
    public class MsgResponseEnterGuildCptPublicSceneHelper
    {
        public static void Copy(MsgResponseEnterGuildCptPublicScene dest, MsgResponseEnterGuildCptPublicScene src)
        {
            dest.result = src.result;
        }
        public static void Merge(MsgResponseEnterGuildCptPublicScene dest, MsgResponseEnterGuildCptPublicScene src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }

    /// <summary>
    /// Request helper for MsgRequestFightGuildCptEnemy; player_id is the only field handled.
    /// </summary>
    public class MsgRequestFightGuildCptEnemyHelper
    {
        public static void Copy(MsgRequestFightGuildCptEnemy dest, MsgRequestFightGuildCptEnemy src)
        {
            dest.player_id = src.player_id;
        }
        public static void Merge(MsgRequestFightGuildCptEnemy dest, MsgRequestFightGuildCptEnemy src)
        {
            // A player_id of 0 in src leaves dest's earlier player_id in place.
            if (src.player_id != 0)
            {
                dest.player_id = src.player_id;
            }
        }
    }

    /// <summary>
    /// Only result is handled. Copy carries a 0 result across, while Merge drops it.
    /// </summary>
    public class MsgResponseFightGuildCptEnemyHelper
    {
        public static void Copy(MsgResponseFightGuildCptEnemy dest, MsgResponseFightGuildCptEnemy src)
        {
            dest.result = src.result;
        }
        public static void Merge(MsgResponseFightGuildCptEnemy dest, MsgResponseFightGuildCptEnemy src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }

    /// <summary>
    /// Element helper for the red_score_seq and blue_score_seq entries.
    /// MsgBroadcastGuildCptSceneInfoHelper calls its Copy once for each entry in those lists.
    /// </summary>
    public class GuildCptPersonScoreInfoHelper
    {
        public static void Copy(GuildCptPersonScoreInfo dest, GuildCptPersonScoreInfo src)
        {
            dest.player_name = src.player_name;
            dest.player_id = src.player_id;
            dest.score = src.score;
        }
        public static void Merge(GuildCptPersonScoreInfo dest, GuildCptPersonScoreInfo src)
        {
            // A string counts as unset only when it equals "" exactly. A null player_name in src
            // is not equal to "", so Merge writes it into dest.
            if (src.player_name != "")
            {
                dest.player_name = src.player_name;
            }
            if (src.player_id != 0)
            {
                dest.player_id = src.player_id;
            }
            // A score of 0 cannot be passed through Merge; dest keeps its previous score in that
            // case.
            if (src.score != 0)
            {
                dest.score = src.score;
            }
        }
    }

    /// <summary>
    /// Helpers for the scene broadcast, which combines scalar camp, score, time and state fields,
    /// two lists of per-person scores, and two guild names.
    /// </summary>
    public class MsgBroadcastGuildCptSceneInfoHelper
    {
        public static void Copy(MsgBroadcastGuildCptSceneInfo dest, MsgBroadcastGuildCptSceneInfo src)
        {
            dest.self_camp = src.self_camp;
            dest.red_score = src.red_score;
            dest.blue_score = src.blue_score;
            dest.remain_time = src.remain_time;
            dest.cpt_state = src.cpt_state;
            // Clearing first means dest ends with exactly src's entries in src's order, rather
            // than appending to what dest already held.
            dest.red_score_seq.Clear();
            foreach (GuildCptPersonScoreInfo value in src.red_score_seq)
            {
                // Building a new element for each entry keeps dest from sharing
                // GuildCptPersonScoreInfo objects with src. Later edits to one message's entries
                // therefore do not appear in the other.
                GuildCptPersonScoreInfo guildCptPersonScoreInfo = new GuildCptPersonScoreInfo();
                GuildCptPersonScoreInfoHelper.Copy(guildCptPersonScoreInfo, value);
                dest.red_score_seq.Add(guildCptPersonScoreInfo);
            }
            dest.blue_score_seq.Clear();
            foreach (GuildCptPersonScoreInfo value2 in src.blue_score_seq)
            {
                GuildCptPersonScoreInfo guildCptPersonScoreInfo2 = new GuildCptPersonScoreInfo();
                GuildCptPersonScoreInfoHelper.Copy(guildCptPersonScoreInfo2, value2);
                dest.blue_score_seq.Add(guildCptPersonScoreInfo2);
            }
            // The guild names come after the lists only by placement; no assignment here depends
            // on another.
            dest.red_guild_name = src.red_guild_name;
            dest.blue_guild_name = src.blue_guild_name;
        }
        /// <summary>
        /// The scalars and names follow the skip-if-default rule, but both lists are always
        /// replaced in full.
        /// </summary>
        public static void Merge(MsgBroadcastGuildCptSceneInfo dest, MsgBroadcastGuildCptSceneInfo src)
        {
            if (src.self_camp != 0)
            {
                dest.self_camp = src.self_camp;
            }
            if (src.red_score != 0)
            {
                dest.red_score = src.red_score;
            }
            if (src.blue_score != 0)
            {
                dest.blue_score = src.blue_score;
            }
            if (src.remain_time != 0)
            {
                dest.remain_time = src.remain_time;
            }
            if (src.cpt_state != 0)
            {
                dest.cpt_state = src.cpt_state;
            }
            // List replacement is unconditional. Example: if dest has 3 red entries and src has
            // none, dest.red_score_seq ends empty.
            dest.red_score_seq.Clear();
            foreach (GuildCptPersonScoreInfo value in src.red_score_seq)
            {
                GuildCptPersonScoreInfo guildCptPersonScoreInfo = new GuildCptPersonScoreInfo();
                // Entries are filled with the element Copy, not Merge. A zero score inside a src
                // entry therefore arrives as 0 in the new entry, even though a zero top-level
                // score would be skipped.
                GuildCptPersonScoreInfoHelper.Copy(guildCptPersonScoreInfo, value);
                dest.red_score_seq.Add(guildCptPersonScoreInfo);
            }
            dest.blue_score_seq.Clear();
            foreach (GuildCptPersonScoreInfo value2 in src.blue_score_seq)
            {
                GuildCptPersonScoreInfo guildCptPersonScoreInfo2 = new GuildCptPersonScoreInfo();
                GuildCptPersonScoreInfoHelper.Copy(guildCptPersonScoreInfo2, value2);
                dest.blue_score_seq.Add(guildCptPersonScoreInfo2);
            }
            // The guild names use the "" test, so an empty name in src keeps dest's name.
            if (src.red_guild_name != "")
            {
                dest.red_guild_name = src.red_guild_name;
            }
            if (src.blue_guild_name != "")
            {
                dest.blue_guild_name = src.blue_guild_name;
            }
        }
    }

    /// <summary>
    /// Empty helpers: the request has no fields handled by Copy or Merge.
    /// </summary>
    public class MsgRequestGuildBossMinFightTimeHelper
    {
        public static void Copy(MsgRequestGuildBossMinFightTime dest, MsgRequestGuildBossMinFightTime src)
        {
        }
        public static void Merge(MsgRequestGuildBossMinFightTime dest, MsgRequestGuildBossMinFightTime src)
        {
        }
    }

    /// <summary>
    /// Helper for the fight_time response; a fight_time of 0 in src is ignored by Merge.
    /// </summary>
    public class MsgResponseGuildBossMinFightTimeHelper
    {
        public static void Copy(MsgResponseGuildBossMinFightTime dest, MsgResponseGuildBossMinFightTime src)
        {
            dest.fight_time = src.fight_time;
        }
        public static void Merge(MsgResponseGuildBossMinFightTime dest, MsgResponseGuildBossMinFightTime src)
        {
            if (src.fight_time != 0)
            {
                dest.fight_time = src.fight_time;
            }
        }
    }

    /// <summary>
    /// Same shape as the boss award request helper, applied to MsgRequestTakeGuildCptAward.
    /// </summary>
    public class MsgRequestTakeGuildCptAwardHelper
    {
        public static void Copy(MsgRequestTakeGuildCptAward dest, MsgRequestTakeGuildCptAward src)
        {
            dest.iteruid = src.iteruid;
            dest.inter_id = src.inter_id;
        }
        public static void Merge(MsgRequestTakeGuildCptAward dest, MsgRequestTakeGuildCptAward src)
        {
            // Example: src {iteruid 0, inter_id 0} merged onto any dest changes nothing.
            if (src.iteruid != 0)
            {
                dest.iteruid = src.iteruid;
            }
            if (src.inter_id != 0)
            {
                dest.inter_id = src.inter_id;
            }
        }
    }

    /// <summary>
    /// Response counterpart with result, iteruid and inter_id, each merged independently.
    /// </summary>
    public class MsgResponseTakeGuildCptAwardHelper
    {
        public static void Copy(MsgResponseTakeGuildCptAward dest, MsgResponseTakeGuildCptAward src)
        {
            dest.result = src.result;
            dest.iteruid = src.iteruid;
            dest.inter_id = src.inter_id;
        }
        public static void Merge(MsgResponseTakeGuildCptAward dest, MsgResponseTakeGuildCptAward src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
            if (src.iteruid != 0)
            {
                dest.iteruid = src.iteruid;
            }
            if (src.inter_id != 0)
            {
                dest.inter_id = src.inter_id;
            }
        }
    }

    /// <summary>
    /// Single-field helper for ob_player_id.
    /// </summary>
    public class MsgRequestOBEliteRaceHelper
    {
        public static void Copy(MsgRequestOBEliteRace dest, MsgRequestOBEliteRace src)
        {
            dest.ob_player_id = src.ob_player_id;
        }
        public static void Merge(MsgRequestOBEliteRace dest, MsgRequestOBEliteRace src)
        {
            if (src.ob_player_id != 0)
            {
                dest.ob_player_id = src.ob_player_id;
            }
        }
    }

    /// <summary>
    /// Helpers for the fight info sync message, covering three numeric fields.
    /// </summary>
    public class MsgSyncGuildEliteRaceFightInfoHelper
    {
        public static void Copy(MsgSyncGuildEliteRaceFightInfo dest, MsgSyncGuildEliteRaceFightInfo src)
        {
            dest.fight_remain_time = src.fight_remain_time;
            dest.state = src.state;
            dest.fight_count = src.fight_count;
        }
        public static void Merge(MsgSyncGuildEliteRaceFightInfo dest, MsgSyncGuildEliteRaceFightInfo src)
        {
            // Example: dest {fight_remain_time 30, state 2, fight_count 1} merged with src
            // {fight_remain_time 0, state 3, fight_count 0} becomes {30, 3, 1}.
            if (src.fight_remain_time != 0)
            {
                dest.fight_remain_time = src.fight_remain_time;
            }
            if (src.state != 0)
            {
                dest.state = src.state;
            }
            if (src.fight_count != 0)
            {
                dest.fight_count = src.fight_count;
            }
        }
    }

    /// <summary>
    /// No fields are handled, so both methods do nothing.
    /// </summary>
    public class MsgRequestEnterEliteRaceWaitSceneHelper
    {
        public static void Copy(MsgRequestEnterEliteRaceWaitScene dest, MsgRequestEnterEliteRaceWaitScene src)
        {
        }
        public static void Merge(MsgRequestEnterEliteRaceWaitScene dest, MsgRequestEnterEliteRaceWaitScene src)
        {
        }
    }

    /// <summary>
    /// Response helper with result only.
    /// </summary>
    public class MsgResponseEnterEliteRaceWaitSceneHelper
    {
        public static void Copy(MsgResponseEnterEliteRaceWaitScene dest, MsgResponseEnterEliteRaceWaitScene src)
        {
            dest.result = src.result;
        }
        public static void Merge(MsgResponseEnterEliteRaceWaitScene dest, MsgResponseEnterEliteRaceWaitScene src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }

    /// <summary>
    /// Element helper for the entries in MsgBroadcastEliteRaceReportInfo.list. Its Copy is what the
    /// list-owning helper uses to fill each new entry.
    /// </summary>
    public class EliteRaceReportInfoHelper
    {
        public static void Copy(EliteRaceReportInfo dest, EliteRaceReportInfo src)
        {
            dest.result = src.result;
            dest.win_num = src.win_num;
            dest.score = src.score;
            dest.add_score = src.add_score;
            dest.team_num = src.team_num;
            dest.guild_name = src.guild_name;
            dest.player_id = src.player_id;
        }
        /// <summary>
        /// There are seven independent checks: six numeric fields tested against 0 and guild_name
        /// tested against "".
        /// </summary>
        public static void Merge(EliteRaceReportInfo dest, EliteRaceReportInfo src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
            if (src.win_num != 0)
            {
                dest.win_num = src.win_num;
            }
            if (src.score != 0)
            {
                dest.score = src.score;
            }
            if (src.add_score != 0)
            {
                // An add_score of 0 in src keeps dest's earlier add_score, so Merge cannot report
                // an increment of zero.
                dest.add_score = src.add_score;
            }
            if (src.team_num != 0)
            {
                dest.team_num = src.team_num;
            }
            if (src.guild_name != "")
            {
                dest.guild_name = src.guild_name;
            }
            if (src.player_id != 0)
            {
                dest.player_id = src.player_id;
            }
        }
    }

    /// <summary>
    /// Helpers for the report broadcast, which holds a list of report entries and the is_time_out
    /// flag.
    /// </summary>
    public class MsgBroadcastEliteRaceReportInfoHelper
    {
        public static void Copy(MsgBroadcastEliteRaceReportInfo dest, MsgBroadcastEliteRaceReportInfo src)
        {
            // The list is rebuilt from scratch. Each src entry becomes a new EliteRaceReportInfo
            // filled by EliteRaceReportInfoHelper.Copy.
            dest.list.Clear();
            foreach (EliteRaceReportInfo value in src.list)
            {
                EliteRaceReportInfo eliteRaceReportInfo = new EliteRaceReportInfo();
                EliteRaceReportInfoHelper.Copy(eliteRaceReportInfo, value);
                dest.list.Add(eliteRaceReportInfo);
            }
            dest.is_time_out = src.is_time_out;
        }
        /// <summary>
        /// The list is replaced exactly as in Copy; only is_time_out follows the skip-if-zero rule.
        /// </summary>
        public static void Merge(MsgBroadcastEliteRaceReportInfo dest, MsgBroadcastEliteRaceReportInfo src)
        {
            dest.list.Clear();
            foreach (EliteRaceReportInfo value in src.list)
            {
                EliteRaceReportInfo eliteRaceReportInfo = new EliteRaceReportInfo();
                EliteRaceReportInfoHelper.Copy(eliteRaceReportInfo, value);
                dest.list.Add(eliteRaceReportInfo);
            }
            // is_time_out is compared with 0, so it is a numeric field here. Merge can set it but
            // never clear it.
            if (src.is_time_out != 0)
            {
                dest.is_time_out = src.is_time_out;
            }
        }
    }

    /// <summary>
    /// reward_list is the only field. Copy and Merge have identical bodies, so the two calls give
    /// the same result.
    /// </summary>
    public class MsgBroadcastEliteRaceRewardInfoHelper
    {
        public static void Copy(MsgBroadcastEliteRaceRewardInfo dest, MsgBroadcastEliteRaceRewardInfo src)
        {
            dest.reward_list.Clear();
            foreach (SEliteRaceDropItemInfo value in src.reward_list)
            {
                SEliteRaceDropItemInfo sEliteRaceDropItemInfo = new SEliteRaceDropItemInfo();
                // Each reward entry is copied through SEliteRaceDropItemInfoHelper.Copy into a new
                // object, so dest and src hold separate entry objects.
                SEliteRaceDropItemInfoHelper.Copy(sEliteRaceDropItemInfo, value);
                dest.reward_list.Add(sEliteRaceDropItemInfo);
            }
        }
        public static void Merge(MsgBroadcastEliteRaceRewardInfo dest, MsgBroadcastEliteRaceRewardInfo src)
        {
            dest.reward_list.Clear();
            foreach (SEliteRaceDropItemInfo value in src.reward_list)
            {
                SEliteRaceDropItemInfo sEliteRaceDropItemInfo = new SEliteRaceDropItemInfo();
                SEliteRaceDropItemInfoHelper.Copy(sEliteRaceDropItemInfo, value);
                dest.reward_list.Add(sEliteRaceDropItemInfo);
            }
        }
    }

    /// <summary>
    /// Element helper for MsgBroadcastEliteRaceTeamMatch.list, holding matching red and blue fields
    /// for team count, guild name, leader id and win count.
    /// </summary>
    public class GameEliteRaceTeamMatchInfoHelper
    {
        public static void Copy(GameEliteRaceTeamMatchInfo dest, GameEliteRaceTeamMatchInfo src)
        {
            dest.red_team_num = src.red_team_num;
            dest.red_guild_name = src.red_guild_name;
            dest.blue_team_num = src.blue_team_num;
            dest.blue_guild_name = src.blue_guild_name;
            dest.red_team_leader_id = src.red_team_leader_id;
            dest.blue_team_leader_id = src.blue_team_leader_id;
            dest.red_win_num = src.red_win_num;
            dest.blue_win_num = src.blue_win_num;
        }
        /// <summary>
        /// Each side is merged field by field. A src carrying only blue values updates the blue
        /// side and leaves every red field as it was.
        /// </summary>
        public static void Merge(GameEliteRaceTeamMatchInfo dest, GameEliteRaceTeamMatchInfo src)
        {
            if (src.red_team_num != 0)
            {
                dest.red_team_num = src.red_team_num;
            }
            if (src.red_guild_name != "")
            {
                dest.red_guild_name = src.red_guild_name;
            }
            if (src.blue_team_num != 0)
            {
                dest.blue_team_num = src.blue_team_num;
            }
            if (src.blue_guild_name != "")
            {
                dest.blue_guild_name = src.blue_guild_name;
            }
            if (src.red_team_leader_id != 0)
            {
                dest.red_team_leader_id = src.red_team_leader_id;
            }
            if (src.blue_team_leader_id != 0)
            {
                dest.blue_team_leader_id = src.blue_team_leader_id;
            }
            if (src.red_win_num != 0)
            {
                dest.red_win_num = src.red_win_num;
            }
            if (src.blue_win_num != 0)
            {
                dest.blue_win_num = src.blue_win_num;
            }
        }
    }

    /// <summary>
    /// Helpers for the team match broadcast: a list of match entries plus match_count.
    /// </summary>
    public class MsgBroadcastEliteRaceTeamMatchHelper
    {
        public static void Copy(MsgBroadcastEliteRaceTeamMatch dest, MsgBroadcastEliteRaceTeamMatch src)
        {
            dest.list.Clear();
            foreach (GameEliteRaceTeamMatchInfo value in src.list)
            {
                GameEliteRaceTeamMatchInfo gameEliteRaceTeamMatchInfo = new GameEliteRaceTeamMatchInfo();
                GameEliteRaceTeamMatchInfoHelper.Copy(gameEliteRaceTeamMatchInfo, value);
                dest.list.Add(gameEliteRaceTeamMatchInfo);
            }
            // match_count is copied after the list, but the two are not checked against each
            // other.
            dest.match_count = src.match_count;
        }
        public static void Merge(MsgBroadcastEliteRaceTeamMatch dest, MsgBroadcastEliteRaceTeamMatch src)
        {
            // The list is replaced even when match_count is skipped. Example: a src with 2 entries
            // and match_count 0 gives dest those 2 entries while dest keeps its old match_count.
            dest.list.Clear();
            foreach (GameEliteRaceTeamMatchInfo value in src.list)
            {
                GameEliteRaceTeamMatchInfo gameEliteRaceTeamMatchInfo = new GameEliteRaceTeamMatchInfo();
                GameEliteRaceTeamMatchInfoHelper.Copy(gameEliteRaceTeamMatchInfo, value);
                dest.list.Add(gameEliteRaceTeamMatchInfo);
            }
            if (src.match_count != 0)
            {
                dest.match_count = src.match_count;
            }
        }
    }

    /// <summary>
    /// Element helper for the red and blue player lists of BroadcastEliteRaceLoadPlayerList; four
    /// numeric fields and one string name.
    /// </summary>
    public class SyncEliteRaceLoadPlayerInfoHelper
    {
        public static void Copy(SyncEliteRaceLoadPlayerInfo dest, SyncEliteRaceLoadPlayerInfo src)
        {
            dest.player_id = src.player_id;
            dest.level = src.level;
            dest.model_id = src.model_id;
            dest.career = src.career;
            dest.name = src.name;
        }
        public static void Merge(SyncEliteRaceLoadPlayerInfo dest, SyncEliteRaceLoadPlayerInfo src)
        {
            if (src.player_id != 0)
            {
                dest.player_id = src.player_id;
            }
            if (src.level != 0)
            {
                dest.level = src.level;
            }
            if (src.model_id != 0)
            {
                dest.model_id = src.model_id;
            }
            if (src.career != 0)
            {
                dest.career = src.career;
            }
            // name uses the "" test, so an empty name in src leaves dest.name unchanged.
            if (src.name != "")
            {
                dest.name = src.name;
            }
        }
    }

    /// <summary>
    /// Helpers for the load player list broadcast: two player lists and the two win counts.
    /// </summary>
    public class BroadcastEliteRaceLoadPlayerListHelper
    {
        public static void Copy(BroadcastEliteRaceLoadPlayerList dest, BroadcastEliteRaceLoadPlayerList src)
        {
            // The red and blue lists are cleared and rebuilt separately, each from its own src
            // list, so the two sides never mix.
            dest.red_player_list.Clear();
            foreach (SyncEliteRaceLoadPlayerInfo value in src.red_player_list)
            {
                SyncEliteRaceLoadPlayerInfo syncEliteRaceLoadPlayerInfo = new SyncEliteRaceLoadPlayerInfo();
                SyncEliteRaceLoadPlayerInfoHelper.Copy(syncEliteRaceLoadPlayerInfo, value);
                dest.red_player_list.Add(syncEliteRaceLoadPlayerInfo);
            }
            dest.blue_player_list.Clear();
            foreach (SyncEliteRaceLoadPlayerInfo value2 in src.blue_player_list)
            {
                SyncEliteRaceLoadPlayerInfo syncEliteRaceLoadPlayerInfo2 = new SyncEliteRaceLoadPlayerInfo();
                SyncEliteRaceLoadPlayerInfoHelper.Copy(syncEliteRaceLoadPlayerInfo2, value2);
                dest.blue_player_list.Add(syncEliteRaceLoadPlayerInfo2);
            }
            dest.red_win_num = src.red_win_num;
            dest.blue_win_num = src.blue_win_num;
        }
        /// <summary>
        /// Both lists are replaced in full, while the win counts are merged only when nonzero.
        /// </summary>
        public static void Merge(BroadcastEliteRaceLoadPlayerList dest, BroadcastEliteRaceLoadPlayerList src)
        {
            dest.red_player_list.Clear();
            foreach (SyncEliteRaceLoadPlayerInfo value in src.red_player_list)
            {
                SyncEliteRaceLoadPlayerInfo syncEliteRaceLoadPlayerInfo = new SyncEliteRaceLoadPlayerInfo();
                SyncEliteRaceLoadPlayerInfoHelper.Copy(syncEliteRaceLoadPlayerInfo, value);
                dest.red_player_list.Add(syncEliteRaceLoadPlayerInfo);
            }
            dest.blue_player_list.Clear();
            foreach (SyncEliteRaceLoadPlayerInfo value2 in src.blue_player_list)
            {
                SyncEliteRaceLoadPlayerInfo syncEliteRaceLoadPlayerInfo2 = new SyncEliteRaceLoadPlayerInfo();
                SyncEliteRaceLoadPlayerInfoHelper.Copy(syncEliteRaceLoadPlayerInfo2, value2);
                dest.blue_player_list.Add(syncEliteRaceLoadPlayerInfo2);
            }
            // Win counts of 0 are skipped. Merge therefore cannot bring a side's win number back
            // to 0, even though the lists themselves are fully replaced.
            if (src.red_win_num != 0)
            {
                dest.red_win_num = src.red_win_num;
            }
            if (src.blue_win_num != 0)
            {
                dest.blue_win_num = src.blue_win_num;
            }
        }
    }

    /// <summary>
    /// is_start is compared with 0, so it is numeric. Merge can pass a nonzero value through but
    /// cannot reset it to 0.
    /// </summary>
    public class MsgRequestGuildChuanGongHelper
    {
        public static void Copy(MsgRequestGuildChuanGong dest, MsgRequestGuildChuanGong src)
        {
            dest.is_start = src.is_start;
        }
        public static void Merge(MsgRequestGuildChuanGong dest, MsgRequestGuildChuanGong src)
        {
            if (src.is_start != 0)
            {
                dest.is_start = src.is_start;
            }
        }
    }

    /// <summary>
    /// Empty helpers; the message has no fields these methods touch.
    /// </summary>
    public class MsgResponseGuildChuanGongFailHelper
    {
        public static void Copy(MsgResponseGuildChuanGongFail dest, MsgResponseGuildChuanGongFail src)
        {
        }
        public static void Merge(MsgResponseGuildChuanGongFail dest, MsgResponseGuildChuanGongFail src)
        {
        }
    }

    /// <summary>
    /// Helpers for the start broadcast, covering eight scalar fields including two pairs of x/z
    /// positions.
    /// </summary>
    public class MsgBroadCastStartChuanGongHelper
    {
        public static void Copy(MsgBroadCastStartChuanGong dest, MsgBroadCastStartChuanGong src)
        {
            dest.left_time = src.left_time;
            dest.leader_id = src.leader_id;
            dest.chuan_gong_id = src.chuan_gong_id;
            dest.chuan_gong_cnt = src.chuan_gong_cnt;
            // Copy moves both coordinate pairs as they are, zeros included.
            dest.postion_x = src.postion_x;
            dest.postion_z = src.postion_z;
            dest.chuan_gong_postion_x = src.chuan_gong_postion_x;
            dest.chuan_gong_postion_z = src.chuan_gong_postion_z;
        }
        public static void Merge(MsgBroadCastStartChuanGong dest, MsgBroadCastStartChuanGong src)
        {
            if (src.left_time != 0)
            {
                dest.left_time = src.left_time;
            }
            if (src.leader_id != 0)
            {
                dest.leader_id = src.leader_id;
            }
            if (src.chuan_gong_id != 0)
            {
                dest.chuan_gong_id = src.chuan_gong_id;
            }
            if (src.chuan_gong_cnt != 0)
            {
                dest.chuan_gong_cnt = src.chuan_gong_cnt;
            }
            // Coordinates are compared with 0 like every other number. A src coordinate of exactly
            // 0 counts as unset, and dest keeps its old value on that axis.
            if (src.postion_x != 0)
            {
                dest.postion_x = src.postion_x;
            }
            if (src.postion_z != 0)
            {
                dest.postion_z = src.postion_z;
            }
            if (src.chuan_gong_postion_x != 0)
            {
                dest.chuan_gong_postion_x = src.chuan_gong_postion_x;
            }
            if (src.chuan_gong_postion_z != 0)
            {
                dest.chuan_gong_postion_z = src.chuan_gong_postion_z;
            }
        }
    }

    /// <summary>
    /// No fields are handled; both calls leave dest as it is.
    /// </summary>
    public class MsgRequestChuanGongPostionHelper
    {
        public static void Copy(MsgRequestChuanGongPostion dest, MsgRequestChuanGongPostion src)
        {
        }
        public static void Merge(MsgRequestChuanGongPostion dest, MsgRequestChuanGongPostion src)
        {
        }
    }

    /// <summary>
    /// Helpers for the exp broadcast, covering exp, add_exp and diff_level.
    /// </summary>
    public class MsgBroadCastChuanGongExpHelper
    {
        public static void Copy(MsgBroadCastChuanGongExp dest, MsgBroadCastChuanGongExp src)
        {
            dest.exp = src.exp;
            dest.add_exp = src.add_exp;
            dest.diff_level = src.diff_level;
        }
        public static void Merge(MsgBroadCastChuanGongExp dest, MsgBroadCastChuanGongExp src)
        {
            if (src.exp != 0)
            {
                dest.exp = src.exp;
            }
            if (src.add_exp != 0)
            {
                dest.add_exp = src.add_exp;
            }
            // A diff_level of 0 in src is skipped, so dest keeps any earlier nonzero difference.
            if (src.diff_level != 0)
            {
                dest.diff_level = src.diff_level;
            }
        }
    }

    /// <summary>
    /// Element helper for activity_cnt_list entries; it pairs activity_id with cnt.
    /// </summary>
    public class ActivityCntHelper
    {
        public static void Copy(ActivityCnt dest, ActivityCnt src)
        {
            dest.activity_id = src.activity_id;
            dest.cnt = src.cnt;
        }
        public static void Merge(ActivityCnt dest, ActivityCnt src)
        {
            if (src.activity_id != 0)
            {
                dest.activity_id = src.activity_id;
            }
            // A cnt of 0 is skipped, so Merge cannot record that an activity's count fell to zero.
            if (src.cnt != 0)
            {
                dest.cnt = src.cnt;
            }
        }
    }

    /// <summary>
    /// Request with no handled fields; both methods are empty.
    /// </summary>
    public class MsgRequestActivityCntHelper
    {
        public static void Copy(MsgRequestActivityCnt dest, MsgRequestActivityCnt src)
        {
        }
        public static void Merge(MsgRequestActivityCnt dest, MsgRequestActivityCnt src)
        {
        }
    }

    /// <summary>
    /// activity_cnt_list is the only field. Copy and Merge are identical, and each rebuilds the
    /// list with new ActivityCnt objects.
    /// </summary>
    public class MsgResponseActivityCntHelper
    {
        public static void Copy(MsgResponseActivityCnt dest, MsgResponseActivityCnt src)
        {
            dest.activity_cnt_list.Clear();
            foreach (ActivityCnt value in src.activity_cnt_list)
            {
                ActivityCnt activityCnt = new ActivityCnt();
                ActivityCntHelper.Copy(activityCnt, value);
                dest.activity_cnt_list.Add(activityCnt);
            }
        }
        public static void Merge(MsgResponseActivityCnt dest, MsgResponseActivityCnt src)
        {
            dest.activity_cnt_list.Clear();
            foreach (ActivityCnt value in src.activity_cnt_list)
            {
                ActivityCnt activityCnt = new ActivityCnt();
                ActivityCntHelper.Copy(activityCnt, value);
                dest.activity_cnt_list.Add(activityCnt);
            }
        }
    }

    /// <summary>
    /// Empty helpers for MsgRequestInitOver.
    /// </summary>
    public class MsgRequestInitOverHelper
    {
        public static void Copy(MsgRequestInitOver dest, MsgRequestInitOver src)
        {
        }
        public static void Merge(MsgRequestInitOver dest, MsgRequestInitOver src)
        {
        }
    }

    /// <summary>
    /// Single-field helper for take_index; a take_index of 0 in src is ignored by Merge.
    /// </summary>
    public class MsgRequestTakeTaskHelper
    {
        public static void Copy(MsgRequestTakeTask dest, MsgRequestTakeTask src)
        {
            dest.take_index = src.take_index;
        }
        public static void Merge(MsgRequestTakeTask dest, MsgRequestTakeTask src)
        {
            if (src.take_index != 0)
            {
                dest.take_index = src.take_index;
            }
        }
    }

    /// <summary>
    /// Single-field helper for take_id, with the same zero-skipping rule in Merge.
    /// </summary>
    public class MsgReponseTakeTaskHelper
    {
        public static void Copy(MsgReponseTakeTask dest, MsgReponseTakeTask src)
        {
            dest.take_id = src.take_id;
        }
        public static void Merge(MsgReponseTakeTask dest, MsgReponseTakeTask src)
        {
            if (src.take_id != 0)
            {
                dest.take_id = src.take_id;
            }
        }
    }

    /// <summary>
    /// No fields handled; both bodies are empty.
    /// </summary>
    public class MsgRequestGuildSalaryHelper
    {
        public static void Copy(MsgRequestGuildSalary dest, MsgRequestGuildSalary src)
        {
        }
        public static void Merge(MsgRequestGuildSalary dest, MsgRequestGuildSalary src)
        {
        }
    }

    /// <summary>
    /// Element helper for salary_task_list entries, covering task_id, process and status.
    /// </summary>
    public class GuildSalaryTaskHelper
    {
        public static void Copy(GuildSalaryTask dest, GuildSalaryTask src)
        {
            dest.task_id = src.task_id;
            dest.process = src.process;
            dest.status = src.status;
        }
        public static void Merge(GuildSalaryTask dest, GuildSalaryTask src)
        {
            if (src.task_id != 0)
            {
                dest.task_id = src.task_id;
            }
            if (src.process != 0)
            {
                dest.process = src.process;
            }
            // A status of 0 in src leaves dest's status unchanged.
            if (src.status != 0)
            {
                dest.status = src.status;
            }
        }
    }

    /// <summary>
    /// Helpers for the salary response: building_level plus the task list.
    /// </summary>
    public class MsgResponseGuildSalaryHelper
    {
        public static void Copy(MsgResponseGuildSalary dest, MsgResponseGuildSalary src)
        {
            dest.building_level = src.building_level;
            dest.salary_task_list.Clear();
            foreach (GuildSalaryTask value in src.salary_task_list)
            {
                GuildSalaryTask guildSalaryTask = new GuildSalaryTask();
                GuildSalaryTaskHelper.Copy(guildSalaryTask, value);
                dest.salary_task_list.Add(guildSalaryTask);
            }
        }
        /// <summary>
        /// building_level is merged only when nonzero, but salary_task_list is always cleared and
        /// refilled from src.
        /// </summary>
        public static void Merge(MsgResponseGuildSalary dest, MsgResponseGuildSalary src)
        {
            if (src.building_level != 0)
            {
                dest.building_level = src.building_level;
            }
            dest.salary_task_list.Clear();
            foreach (GuildSalaryTask value in src.salary_task_list)
            {
                GuildSalaryTask guildSalaryTask = new GuildSalaryTask();
                GuildSalaryTaskHelper.Copy(guildSalaryTask, value);
                dest.salary_task_list.Add(guildSalaryTask);
            }
        }
    }

    /// <summary>
    /// Helpers for the bonfire message, covering two counts and two exp values.
    /// </summary>
    public class MsgGuildBonfireHelper
    {
        public static void Copy(MsgGuildBonfire dest, MsgGuildBonfire src)
        {
            dest.player_num = src.player_num;
            dest.add_exp = src.add_exp;
            dest.extra_exp = src.extra_exp;
            dest.wood_cnt = src.wood_cnt;
        }
        public static void Merge(MsgGuildBonfire dest, MsgGuildBonfire src)
        {
            if (src.player_num != 0)
            {
                dest.player_num = src.player_num;
            }
            // add_exp and extra_exp are compared with the double literal 0.0 rather than 0. Any
            // value equal to zero is skipped, and dest keeps its earlier exp.
            if (src.add_exp != 0.0)
            {
                dest.add_exp = src.add_exp;
            }
            if (src.extra_exp != 0.0)
            {
                dest.extra_exp = src.extra_exp;
            }
            if (src.wood_cnt != 0)
            {
                dest.wood_cnt = src.wood_cnt;
            }
        }
    }

    /// <summary>
    /// Single-field helper for is_guest. Since it is compared with 0, Merge can set a nonzero value
    /// but never return it to 0.
    /// </summary>
    public class MsgRequestEnterContestSceneHelper
    {
        public static void Copy(MsgRequestEnterContestScene dest, MsgRequestEnterContestScene src)
        {
            dest.is_guest = src.is_guest;
        }
        public static void Merge(MsgRequestEnterContestScene dest, MsgRequestEnterContestScene src)
        {
            if (src.is_guest != 0)
            {
                dest.is_guest = src.is_guest;
            }
        }
    }
}
