/*
 * Pairs of static Copy and Merge methods, one pair per guild and elite race message type, move
 * field values from a src message into an existing dest message. Copy overwrites each scalar field
 * and rebuilds each list. Merge writes a scalar only when src holds a non-zero number or a string
 * other than "", rebuilds lists the same way, and merges nested single messages recursively. List
 * elements of message type are built as new objects through the element type's own Copy helper, so
 * dest and src lists hold different element objects afterwards. Helpers call each other for nested
 * types, so a change to one element helper reaches every list that holds that type.
 */
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    public class MsgRequestLaunchGuildPublishHelper
    {
        /// <summary>
        /// Clearing dest.item_list first makes Copy replace rather than append. A dest holding
        /// three items and a src holding one ends with a single new PublishItemInfo filled from
        /// src's item, so dest's list never holds src's element objects.
        /// </summary>
        public static void Copy(MsgRequestLaunchGuildPublish dest, MsgRequestLaunchGuildPublish src)
        {
            dest.item_list.Clear();
            foreach(PublishItemInfo i3 in src.item_list)
            {
                PublishItemInfo i4 = new PublishItemInfo();
                PublishItemInfoHelper.Copy(i4, i3);
                dest.item_list.Add(i4);
            }
        }
        
        /// <summary>
        /// These are the same steps as Copy, and repeated fields are never appended here. Merging a
        /// src with an empty item_list leaves dest.item_list empty too.
        /// </summary>
        public static void Merge(MsgRequestLaunchGuildPublish dest, MsgRequestLaunchGuildPublish src)
        {
            dest.item_list.Clear();
            foreach(PublishItemInfo i3 in src.item_list)
            {
                PublishItemInfo i4 = new PublishItemInfo();
                PublishItemInfoHelper.Copy(i4, i3);
                dest.item_list.Add(i4);
            }
        }
    }
    
    public class MsgResponseLaunchGuildPublishHelper
    {
        public static void Copy(MsgResponseLaunchGuildPublish dest, MsgResponseLaunchGuildPublish src)
        {
            dest.result = src.result;
        }
        
        /// <summary>
        /// Zero counts as unset, so Merge cannot write a zero result. With dest.result 3 and
        /// src.result 0, dest stays 3, while Copy would set it to 0.
        /// </summary>
        public static void Merge(MsgResponseLaunchGuildPublish dest, MsgResponseLaunchGuildPublish src)
        {
            if(src.result != (int)(0))
            {
                dest.result = src.result;
            }
        }
    }
    
    public class MsgRequestFinalGuildPublishHelper
    {
        public static void Copy(MsgRequestFinalGuildPublish dest, MsgRequestFinalGuildPublish src)
        {
            dest.desc_player_id = src.desc_player_id;
            dest.desc_publish_id = src.desc_publish_id;
            dest.bag_type = src.bag_type;
            dest.bag_index = src.bag_index;
        }
        
        /// <summary>
        /// Each of the four ids is merged on its own. For example, dest {desc_player_id 4,
        /// desc_publish_id 9, bag_type 1, bag_index 2} merged with src {0, 0, 0, 6} ends as {4, 9,
        /// 1, 6}.
        /// </summary>
        public static void Merge(MsgRequestFinalGuildPublish dest, MsgRequestFinalGuildPublish src)
        {
            if(src.desc_player_id != (int)(0))
            {
                dest.desc_player_id = src.desc_player_id;
            }
            if(src.desc_publish_id != (int)(0))
            {
                dest.desc_publish_id = src.desc_publish_id;
            }
            if(src.bag_type != (int)(0))
            {
                dest.bag_type = src.bag_type;
            }
            if(src.bag_index != (int)(0))
            {
                dest.bag_index = src.bag_index;
            }
        }
    }
    
    public class MsgResponseFinalGuildPublishHelper
    {
        public static void Copy(MsgResponseFinalGuildPublish dest, MsgResponseFinalGuildPublish src)
        {
            dest.result = src.result;
        }
        
        public static void Merge(MsgResponseFinalGuildPublish dest, MsgResponseFinalGuildPublish src)
        {
            if(src.result != (int)(0))
            {
                dest.result = src.result;
            }
        }
    }
    
    public class MsgRequestGetGuildPublishListHelper
    {
        /// <summary>
        /// All three paging fields are copied even when zero, unlike Merge, which keeps dest's
        /// page_index, num and item_id wherever src holds 0.
        /// </summary>
        public static void Copy(MsgRequestGetGuildPublishList dest, MsgRequestGetGuildPublishList src)
        {
            dest.page_index = src.page_index;
            dest.num = src.num;
            dest.item_id = src.item_id;
        }
        
        public static void Merge(MsgRequestGetGuildPublishList dest, MsgRequestGetGuildPublishList src)
        {
            if(src.page_index != (int)(0))
            {
                dest.page_index = src.page_index;
            }
            if(src.num != (int)(0))
            {
                dest.num = src.num;
            }
            if(src.item_id != (int)(0))
            {
                dest.item_id = src.item_id;
            }
        }
    }
    
    public class MsgResponseGetGuildPublishListHelper
    {
        /// <summary>
        /// Rebuilds the list from src with new GuildMemPublishData objects, then copies total_num
        /// and result unconditionally. total_num is taken as given and not computed from the list's
        /// Count.
        /// </summary>
        public static void Copy(MsgResponseGetGuildPublishList dest, MsgResponseGetGuildPublishList src)
        {
            dest.list.Clear();
            foreach(GuildMemPublishData d13 in src.list)
            {
                GuildMemPublishData d14 = new GuildMemPublishData();
                GuildMemPublishDataHelper.Copy(d14, d13);
                dest.list.Add(d14);
            }
            dest.total_num = src.total_num;
            dest.result = src.result;
        }
        
        public static void Merge(MsgResponseGetGuildPublishList dest, MsgResponseGetGuildPublishList src)
        {
            // The list is replaced whole before the zero checks on total_num and result. A src
            // with an empty list and total_num 0 therefore empties dest.list but keeps
            // dest.total_num, so the list and the count follow different rules here.
            dest.list.Clear();
            foreach(GuildMemPublishData d13 in src.list)
            {
                GuildMemPublishData d14 = new GuildMemPublishData();
                GuildMemPublishDataHelper.Copy(d14, d13);
                dest.list.Add(d14);
            }
            if(src.total_num != (int)(0))
            {
                dest.total_num = src.total_num;
            }
            if(src.result != (int)(0))
            {
                dest.result = src.result;
            }
        }
    }
    
    public class MsgRequestGetSelfGuildPublishInfoHelper
    {
        /// <summary>
        /// Both methods have empty bodies and leave dest unchanged, even when either argument is
        /// null.
        /// </summary>
        public static void Copy(MsgRequestGetSelfGuildPublishInfo dest, MsgRequestGetSelfGuildPublishInfo src)
        {
        }
        
        public static void Merge(MsgRequestGetSelfGuildPublishInfo dest, MsgRequestGetSelfGuildPublishInfo src)
        {
        }
    }
    
    public class MsgResponseGetSelfGuildPublishInfoHelper
    {
        public static void Copy(MsgResponseGetSelfGuildPublishInfo dest, MsgResponseGetSelfGuildPublishInfo src)
        {
            // A null src.self_public_data sets dest's to null too, dropping whatever object dest
            // held. Otherwise dest's existing GuildMemPublishDataList is reused and filled by
            // GuildMemPublishDataListHelper.Copy. A new one is allocated only when dest had none.
            if(src.self_public_data == null)
            {
                dest.self_public_data = null;
            }
            else
            {
                if(dest.self_public_data == null)
                {
                    dest.self_public_data = new GuildMemPublishDataList();
                }
                GuildMemPublishDataListHelper.Copy(dest.self_public_data, src.self_public_data);
            }
        }
        
        public static void Merge(MsgResponseGetSelfGuildPublishInfo dest, MsgResponseGetSelfGuildPublishInfo src)
        {
            // Unlike Copy, a null src.self_public_data leaves dest's object in place. A present
            // one is merged into dest's object, which is allocated first if missing, through the
            // nested helper's Merge rather than its Copy.
            if(src.self_public_data != null)
            {
                if(dest.self_public_data == null)
                {
                    dest.self_public_data = new GuildMemPublishDataList();
                }
                GuildMemPublishDataListHelper.Merge(dest.self_public_data, src.self_public_data);
            }
        }
    }
    
    public class MsgRequestGetGuildPublishTopListHelper
    {
        public static void Copy(MsgRequestGetGuildPublishTopList dest, MsgRequestGetGuildPublishTopList src)
        {
        }
        
        public static void Merge(MsgRequestGetGuildPublishTopList dest, MsgRequestGetGuildPublishTopList src)
        {
        }
    }
    
    public class GuildPublishTopInfoHelper
    {
        public static void Copy(GuildPublishTopInfo dest, GuildPublishTopInfo src)
        {
            dest.player_id = src.player_id;
            dest.publish_times = src.publish_times;
            dest.final_times = src.final_times;
        }
        
        /// <summary>
        /// dest {player_id 7, publish_times 3, final_times 2} merged with src {0, 5, 0} gives {7,
        /// 5, 2}. Copy of the same src gives {0, 5, 0}.
        /// </summary>
        public static void Merge(GuildPublishTopInfo dest, GuildPublishTopInfo src)
        {
            if(src.player_id != (int)(0))
            {
                dest.player_id = src.player_id;
            }
            if(src.publish_times != (int)(0))
            {
                dest.publish_times = src.publish_times;
            }
            if(src.final_times != (int)(0))
            {
                dest.final_times = src.final_times;
            }
        }
    }
    
    public class MsgResponseGetGuildPublishTopListHelper
    {
        public static void Copy(MsgResponseGetGuildPublishTopList dest, MsgResponseGetGuildPublishTopList src)
        {
            // Each entry is rebuilt in src order, so dest ends with exactly src's length and
            // ordering.
            dest.top_list.Clear();
            foreach(GuildPublishTopInfo g3 in src.top_list)
            {
                GuildPublishTopInfo g4 = new GuildPublishTopInfo();
                GuildPublishTopInfoHelper.Copy(g4, g3);
                dest.top_list.Add(g4);
            }
        }
        
        public static void Merge(MsgResponseGetGuildPublishTopList dest, MsgResponseGetGuildPublishTopList src)
        {
            dest.top_list.Clear();
            foreach(GuildPublishTopInfo g3 in src.top_list)
            {
                GuildPublishTopInfo g4 = new GuildPublishTopInfo();
                // List entries go through GuildPublishTopInfoHelper.Copy, not its Merge, so zero
                // fields in src entries stay zero in dest's new entries instead of being skipped.
                GuildPublishTopInfoHelper.Copy(g4, g3);
                dest.top_list.Add(g4);
            }
        }
    }
    
    public class SyncEliteRaceTeamInfoHelper
    {
        /// <summary>
        /// The two strings are copied by reference. Because .NET strings are immutable, sharing
        /// them does not let a later assignment on one message change the other.
        /// </summary>
        public static void Copy(SyncEliteRaceTeamInfo dest, SyncEliteRaceTeamInfo src)
        {
            dest.team_leader_name = src.team_leader_name;
            dest.team_num = src.team_num;
            dest.guild_name = src.guild_name;
            dest.score = src.score;
            dest.win_count = src.win_count;
            dest.lose_count = src.lose_count;
            dest.uid = src.uid;
        }
        
        public static void Merge(SyncEliteRaceTeamInfo dest, SyncEliteRaceTeamInfo src)
        {
            // The skip test compares with "". A null src.team_leader_name is therefore unequal and
            // overwrites dest's name with null, while an empty one leaves dest's name in place.
            // guild_name below follows the same rule.
            if(src.team_leader_name != "")
            {
                dest.team_leader_name = src.team_leader_name;
            }
            if(src.team_num != (int)(0))
            {
                dest.team_num = src.team_num;
            }
            if(src.guild_name != "")
            {
                dest.guild_name = src.guild_name;
            }
            if(src.score != (int)(0))
            {
                dest.score = src.score;
            }
            if(src.win_count != (int)(0))
            {
                dest.win_count = src.win_count;
            }
            if(src.lose_count != (int)(0))
            {
                dest.lose_count = src.lose_count;
            }
            if(src.uid != (int)(0))
            {
                dest.uid = src.uid;
            }
        }
    }
    
    public class MsgRequestEliteRaceTeamLeaderSetListHelper
    {
        public static void Copy(MsgRequestEliteRaceTeamLeaderSetList dest, MsgRequestEliteRaceTeamLeaderSetList src)
        {
            dest.need_show_error = src.need_show_error;
        }
        
        /// <summary>
        /// Only a non-zero need_show_error is taken, so Merge alone can set it but never return it
        /// to 0. Copy sets it in both directions.
        /// </summary>
        public static void Merge(MsgRequestEliteRaceTeamLeaderSetList dest, MsgRequestEliteRaceTeamLeaderSetList src)
        {
            if(src.need_show_error != (int)(0))
            {
                dest.need_show_error = src.need_show_error;
            }
        }
    }
    
    public class MsgResponseEliteRaceTeamLeaderSetListHelper
    {
        /// <summary>
        /// Element count and order come from src.list, and result is copied afterwards whatever the
        /// list holds.
        /// </summary>
        public static void Copy(MsgResponseEliteRaceTeamLeaderSetList dest, MsgResponseEliteRaceTeamLeaderSetList src)
        {
            dest.list.Clear();
            foreach(SyncEliteRaceTeamInfo s3 in src.list)
            {
                SyncEliteRaceTeamInfo s4 = new SyncEliteRaceTeamInfo();
                SyncEliteRaceTeamInfoHelper.Copy(s4, s3);
                dest.list.Add(s4);
            }
            dest.result = src.result;
        }
        
        public static void Merge(MsgResponseEliteRaceTeamLeaderSetList dest, MsgResponseEliteRaceTeamLeaderSetList src)
        {
            dest.list.Clear();
            foreach(SyncEliteRaceTeamInfo s3 in src.list)
            {
                SyncEliteRaceTeamInfo s4 = new SyncEliteRaceTeamInfo();
                SyncEliteRaceTeamInfoHelper.Copy(s4, s3);
                dest.list.Add(s4);
            }
            if(src.result != (int)(0))
            {
                dest.result = src.result;
            }
        }
    }
    
    public class MsgRequestSetEliteRaceTeamLeaderHelper
    {
        public static void Copy(MsgRequestSetEliteRaceTeamLeader dest, MsgRequestSetEliteRaceTeamLeader src)
        {
            dest.team_num = src.team_num;
            dest.player_id = src.player_id;
        }
        
        public static void Merge(MsgRequestSetEliteRaceTeamLeader dest, MsgRequestSetEliteRaceTeamLeader src)
        {
            if(src.team_num != (int)(0))
            {
                dest.team_num = src.team_num;
            }
            // player_id is compared as a ulong, so any non-zero 64-bit id is taken from src,
            // including values beyond int's range.
            if(src.player_id != (ulong)(0))
            {
                dest.player_id = src.player_id;
            }
        }
    }
    
    public class MsgResponseSetEliteRaceTeamLeaderHelper
    {
        /// <summary>
        /// All three fields are copied, zeros included, so Copy is the one method of this pair that
        /// can set a field to zero.
        /// </summary>
        public static void Copy(MsgResponseSetEliteRaceTeamLeader dest, MsgResponseSetEliteRaceTeamLeader src)
        {
            dest.team_num = src.team_num;
            dest.player_id = src.player_id;
            dest.result = src.result;
        }
        
        /// <summary>
        /// Zero-skip merge across its three int fields. A zero result in src leaves dest's
        /// result as it was.
        /// </summary>
        public static void Merge(MsgResponseSetEliteRaceTeamLeader dest, MsgResponseSetEliteRaceTeamLeader src)
        {
            if(src.team_num != (int)(0))
            {
                dest.team_num = src.team_num;
            }
            if(src.player_id != (int)(0))
            {
                dest.player_id = src.player_id;
            }
            if(src.result != (int)(0))
            {
                dest.result = src.result;
            }
        }
    }
    
    public class MsgRequestGuildEliteRaceFightInfoHelper
    {
        public static void Copy(MsgRequestGuildEliteRaceFightInfo dest, MsgRequestGuildEliteRaceFightInfo src)
        {
        }
        
        public static void Merge(MsgRequestGuildEliteRaceFightInfo dest, MsgRequestGuildEliteRaceFightInfo src)
        {
        }
    }
    
    public class MsgBroadcastGuildEliteRaceFightInfoHelper
    {
        /// <summary>
        /// The three fight fields are copied unconditionally. With dest fight_remain_time 30 and
        /// src 0, Copy leaves 0, while Merge would keep 30.
        /// </summary>
        public static void Copy(MsgBroadcastGuildEliteRaceFightInfo dest, MsgBroadcastGuildEliteRaceFightInfo src)
        {
            dest.fight_remain_time = src.fight_remain_time;
            dest.state = src.state;
            dest.fight_count = src.fight_count;
        }
        
        public static void Merge(MsgBroadcastGuildEliteRaceFightInfo dest, MsgBroadcastGuildEliteRaceFightInfo src)
        {
            if(src.fight_remain_time != (int)(0))
            {
                dest.fight_remain_time = src.fight_remain_time;
            }
            if(src.state != (int)(0))
            {
                dest.state = src.state;
            }
            if(src.fight_count != (int)(0))
            {
                dest.fight_count = src.fight_count;
            }
        }
    }
    
    public class SyncEliteRaceTeamMatchInfoHelper
    {
        /// <summary>
        /// Copies all nine fields of one match entry, both guild name strings included. No
        /// assignment depends on another, so their order has no effect.
        /// </summary>
        public static void Copy(SyncEliteRaceTeamMatchInfo dest, SyncEliteRaceTeamMatchInfo src)
        {
            dest.red_team_num = src.red_team_num;
            dest.red_guild_name = src.red_guild_name;
            dest.blue_team_num = src.blue_team_num;
            dest.blue_guild_name = src.blue_guild_name;
            dest.red_team_leader_id = src.red_team_leader_id;
            dest.blue_team_leader_id = src.blue_team_leader_id;
            dest.red_win_num = src.red_win_num;
            dest.blue_win_num = src.blue_win_num;
            dest.win_team_leader_id = src.win_team_leader_id;
        }
        
        /// <summary>
        /// Every field is checked on its own. A src carrying only red_win_num 2 and blue_win_num 1,
        /// with the rest 0 or "", updates those two and leaves team numbers, names and leader ids
        /// in dest as they were.
        /// </summary>
        public static void Merge(SyncEliteRaceTeamMatchInfo dest, SyncEliteRaceTeamMatchInfo src)
        {
            if(src.red_team_num != (int)(0))
            {
                dest.red_team_num = src.red_team_num;
            }
            if(src.red_guild_name != "")
            {
                dest.red_guild_name = src.red_guild_name;
            }
            if(src.blue_team_num != (int)(0))
            {
                dest.blue_team_num = src.blue_team_num;
            }
            if(src.blue_guild_name != "")
            {
                dest.blue_guild_name = src.blue_guild_name;
            }
            if(src.red_team_leader_id != (int)(0))
            {
                dest.red_team_leader_id = src.red_team_leader_id;
            }
            if(src.blue_team_leader_id != (int)(0))
            {
                dest.blue_team_leader_id = src.blue_team_leader_id;
            }
            if(src.red_win_num != (int)(0))
            {
                dest.red_win_num = src.red_win_num;
            }
            if(src.blue_win_num != (int)(0))
            {
                dest.blue_win_num = src.blue_win_num;
            }
            // Once dest holds a non-zero win_team_leader_id, Merge can change it only to another
            // non-zero id.
            if(src.win_team_leader_id != (int)(0))
            {
                dest.win_team_leader_id = src.win_team_leader_id;
            }
        }
    }
    
    public class MsgRequestEliteRaceTeamTopListHelper
    {
        public static void Copy(MsgRequestEliteRaceTeamTopList dest, MsgRequestEliteRaceTeamTopList src)
        {
        }
        
        public static void Merge(MsgRequestEliteRaceTeamTopList dest, MsgRequestEliteRaceTeamTopList src)
        {
        }
    }
    
    public class MsgResponseEliteRaceTeamTopListHelper
    {
        public static void Copy(MsgResponseEliteRaceTeamTopList dest, MsgResponseEliteRaceTeamTopList src)
        {
            dest.list.Clear();
            foreach(SyncEliteRaceTeamInfo s3 in src.list)
            {
                SyncEliteRaceTeamInfo s4 = new SyncEliteRaceTeamInfo();
                SyncEliteRaceTeamInfoHelper.Copy(s4, s3);
                dest.list.Add(s4);
            }
            dest.result = src.result;
        }
        
        public static void Merge(MsgResponseEliteRaceTeamTopList dest, MsgResponseEliteRaceTeamTopList src)
        {
            dest.list.Clear();
            foreach(SyncEliteRaceTeamInfo s3 in src.list)
            {
                SyncEliteRaceTeamInfo s4 = new SyncEliteRaceTeamInfo();
                SyncEliteRaceTeamInfoHelper.Copy(s4, s3);
                dest.list.Add(s4);
            }
            if(src.result != (int)(0))
            {
                dest.result = src.result;
            }
        }
    }
    
    public class MsgRequestEliteRaceTeamMatchHelper
    {
        public static void Copy(MsgRequestEliteRaceTeamMatch dest, MsgRequestEliteRaceTeamMatch src)
        {
            dest.match_count = src.match_count;
        }
        
        public static void Merge(MsgRequestEliteRaceTeamMatch dest, MsgRequestEliteRaceTeamMatch src)
        {
            if(src.match_count != (int)(0))
            {
                dest.match_count = src.match_count;
            }
        }
    }
    
    public class MsgResponseEliteRaceTeamMatchHelper
    {
        /// <summary>
        /// Match entries are rebuilt with SyncEliteRaceTeamMatchInfoHelper.Copy, so each new entry
        /// takes all nine fields from src, zeros included.
        /// </summary>
        public static void Copy(MsgResponseEliteRaceTeamMatch dest, MsgResponseEliteRaceTeamMatch src)
        {
            dest.list.Clear();
            foreach(SyncEliteRaceTeamMatchInfo s3 in src.list)
            {
                SyncEliteRaceTeamMatchInfo s4 = new SyncEliteRaceTeamMatchInfo();
                SyncEliteRaceTeamMatchInfoHelper.Copy(s4, s3);
                dest.list.Add(s4);
            }
            dest.result = src.result;
        }
        
        public static void Merge(MsgResponseEliteRaceTeamMatch dest, MsgResponseEliteRaceTeamMatch src)
        {
            dest.list.Clear();
            foreach(SyncEliteRaceTeamMatchInfo s3 in src.list)
            {
                SyncEliteRaceTeamMatchInfo s4 = new SyncEliteRaceTeamMatchInfo();
                SyncEliteRaceTeamMatchInfoHelper.Copy(s4, s3);
                dest.list.Add(s4);
            }
            if(src.result != (int)(0))
            {
                dest.result = src.result;
            }
        }
    }
    
    public class MsgRequestDailyTaskHelper
    {
        public static void Copy(MsgRequestDailyTask dest, MsgRequestDailyTask src)
        {
        }
        
        public static void Merge(MsgRequestDailyTask dest, MsgRequestDailyTask src)
        {
        }
    }
    
    public class MsgResponseDailyTaskHelper
    {
        /// <summary>
        /// daily_task_index and daily_task_list are set independently, and nothing here checks that
        /// the index falls within the list.
        /// </summary>
        public static void Copy(MsgResponseDailyTask dest, MsgResponseDailyTask src)
        {
            dest.daily_task_index = src.daily_task_index;
            dest.daily_task_list.Clear();
            foreach(GuildDailyTask g13 in src.daily_task_list)
            {
                GuildDailyTask g14 = new GuildDailyTask();
                GuildDailyTaskHelper.Copy(g14, g13);
                dest.daily_task_list.Add(g14);
            }
        }
        
        public static void Merge(MsgResponseDailyTask dest, MsgResponseDailyTask src)
        {
            // A zero index in src keeps dest's index while the list is still replaced. For
            // example, dest index 2 over four tasks merged with src index 0 over one task leaves
            // index 2 beside a one-task list.
            if(src.daily_task_index != (int)(0))
            {
                dest.daily_task_index = src.daily_task_index;
            }
            dest.daily_task_list.Clear();
            foreach(GuildDailyTask g13 in src.daily_task_list)
            {
                GuildDailyTask g14 = new GuildDailyTask();
                GuildDailyTaskHelper.Copy(g14, g13);
                dest.daily_task_list.Add(g14);
            }
        }
    }
    
    public class MsgRequestUpgradeBossHelper
    {
        public static void Copy(MsgRequestUpgradeBoss dest, MsgRequestUpgradeBoss src)
        {
        }
        
        public static void Merge(MsgRequestUpgradeBoss dest, MsgRequestUpgradeBoss src)
        {
        }
    }
    
    public class MsgResponseUpgradeBossHelper
    {
        public static void Copy(MsgResponseUpgradeBoss dest, MsgResponseUpgradeBoss src)
        {
            dest.boss_level = src.boss_level;
        }
        
        public static void Merge(MsgResponseUpgradeBoss dest, MsgResponseUpgradeBoss src)
        {
            if(src.boss_level != (int)(0))
            {
                dest.boss_level = src.boss_level;
            }
        }
    }
    
    public class MsgRequestGuildStoreHelper
    {
        public static void Copy(MsgRequestGuildStore dest, MsgRequestGuildStore src)
        {
        }
        
        public static void Merge(MsgRequestGuildStore dest, MsgRequestGuildStore src)
        {
        }
    }
    
    public class MsgResponseGuildStoreHelper
    {
        /// <summary>
        /// Two lists are rebuilt, cells first and then logs, each with new elements from its own
        /// helper. store_item_num is copied as given and not counted from store_cell_list.
        /// </summary>
        public static void Copy(MsgResponseGuildStore dest, MsgResponseGuildStore src)
        {
            dest.store_item_num = src.store_item_num;
            dest.store_cell_list.Clear();
            foreach(GuildStoreCell g13 in src.store_cell_list)
            {
                GuildStoreCell g14 = new GuildStoreCell();
                GuildStoreCellHelper.Copy(g14, g13);
                dest.store_cell_list.Add(g14);
            }
            dest.store_log_list.Clear();
            foreach(GuildStoreLog g15 in src.store_log_list)
            {
                GuildStoreLog g16 = new GuildStoreLog();
                GuildStoreLogHelper.Copy(g16, g15);
                dest.store_log_list.Add(g16);
            }
        }
        
        public static void Merge(MsgResponseGuildStore dest, MsgResponseGuildStore src)
        {
            // store_item_num is zero-skipped, but both lists are always replaced, so merging a src
            // with empty lists clears dest's cells and logs.
            if(src.store_item_num != (int)(0))
            {
                dest.store_item_num = src.store_item_num;
            }
            dest.store_cell_list.Clear();
            foreach(GuildStoreCell g13 in src.store_cell_list)
            {
                GuildStoreCell g14 = new GuildStoreCell();
                GuildStoreCellHelper.Copy(g14, g13);
                dest.store_cell_list.Add(g14);
            }
            dest.store_log_list.Clear();
            foreach(GuildStoreLog g15 in src.store_log_list)
            {
                GuildStoreLog g16 = new GuildStoreLog();
                GuildStoreLogHelper.Copy(g16, g15);
                dest.store_log_list.Add(g16);
            }
        }
    }
    
    public class MsgRequestClearGuildStoreHelper
    {
        public static void Copy(MsgRequestClearGuildStore dest, MsgRequestClearGuildStore src)
        {
            // cell_id_list holds ints, so values are added directly with no helper, keeping src's
            // order and any duplicates.
            dest.cell_id_list.Clear();
            foreach(int i3 in src.cell_id_list)
            {
                dest.cell_id_list.Add(i3);
            }
        }
        
        public static void Merge(MsgRequestClearGuildStore dest, MsgRequestClearGuildStore src)
        {
            dest.cell_id_list.Clear();
            foreach(int i3 in src.cell_id_list)
            {
                dest.cell_id_list.Add(i3);
            }
        }
    }
    
    public class MsgResponseClearGuildStoreHelper
    {
        public static void Copy(MsgResponseClearGuildStore dest, MsgResponseClearGuildStore src)
        {
        }
        
        public static void Merge(MsgResponseClearGuildStore dest, MsgResponseClearGuildStore src)
        {
        }
    }
    
    public class MsgRequestSetAutoClearHelper
    {
        public static void Copy(MsgRequestSetAutoClear dest, MsgRequestSetAutoClear src)
        {
            dest.is_auto_clear = src.is_auto_clear;
        }
        
        public static void Merge(MsgRequestSetAutoClear dest, MsgRequestSetAutoClear src)
        {
            // Zero is skipped, so Merge can move is_auto_clear from 0 to a non-zero value but
            // never back. dest 1 merged with src 0 stays 1, while Copy sets it in both directions.
            if(src.is_auto_clear != (int)(0))
            {
                dest.is_auto_clear = src.is_auto_clear;
            }
        }
    }
    
    public class MsgResponseSetAutoClearHelper
    {
        public static void Copy(MsgResponseSetAutoClear dest, MsgResponseSetAutoClear src)
        {
            dest.is_auto_clear = src.is_auto_clear;
        }
        
        public static void Merge(MsgResponseSetAutoClear dest, MsgResponseSetAutoClear src)
        {
            if(src.is_auto_clear != (int)(0))
            {
                dest.is_auto_clear = src.is_auto_clear;
            }
        }
    }
    
    public class MsgRequestGetFireWoodHelper
    {
        public static void Copy(MsgRequestGetFireWood dest, MsgRequestGetFireWood src)
        {
        }
        
        public static void Merge(MsgRequestGetFireWood dest, MsgRequestGetFireWood src)
        {
        }
    }
    
    public class MsgResponseGetFireWoodHelper
    {
        public static void Copy(MsgResponseGetFireWood dest, MsgResponseGetFireWood src)
        {
            dest.guild_cnt = src.guild_cnt;
            dest.player_cnt = src.player_cnt;
        }
        
        public static void Merge(MsgResponseGetFireWood dest, MsgResponseGetFireWood src)
        {
            // Each counter is merged on its own: dest {guild_cnt 10, player_cnt 4} merged with src
            // {0, 6} gives {10, 6}.
            if(src.guild_cnt != (int)(0))
            {
                dest.guild_cnt = src.guild_cnt;
            }
            if(src.player_cnt != (int)(0))
            {
                dest.player_cnt = src.player_cnt;
            }
        }
    }
    
    public class MsgRequestAddFireWoodHelper
    {
        public static void Copy(MsgRequestAddFireWood dest, MsgRequestAddFireWood src)
        {
        }
        
        public static void Merge(MsgRequestAddFireWood dest, MsgRequestAddFireWood src)
        {
        }
    }
    
    public class GuildMemberRankHelper
    {
        public static void Copy(GuildMemberRank dest, GuildMemberRank src)
        {
            dest.rank = src.rank;
            // A null src.head_show_base sets dest's to null. Otherwise dest's object is reused or
            // created and then filled by ServiceMsgHeadShowBaseHelper.Copy. rank and value around
            // it are plain copies, zeros included.
            if(src.head_show_base == null)
            {
                dest.head_show_base = null;
            }
            else
            {
                if(dest.head_show_base == null)
                {
                    dest.head_show_base = new ServiceMsgHeadShowBase();
                }
                ServiceMsgHeadShowBaseHelper.Copy(dest.head_show_base, src.head_show_base);
            }
            dest.value = src.value;
        }
        
        public static void Merge(GuildMemberRank dest, GuildMemberRank src)
        {
            if(src.rank != (int)(0))
            {
                dest.rank = src.rank;
            }
            // The nested head_show_base uses its helper's Merge, so only the values that helper
            // passes on reach dest. rank_list entries in MsgResponseMemberRankHelper.Merge, by
            // contrast, are built with Copy.
            if(src.head_show_base != null)
            {
                if(dest.head_show_base == null)
                {
                    dest.head_show_base = new ServiceMsgHeadShowBase();
                }
                ServiceMsgHeadShowBaseHelper.Merge(dest.head_show_base, src.head_show_base);
            }
            if(src.value != (int)(0))
            {
                dest.value = src.value;
            }
        }
    }
    
    public class MsgRequestMemberRankHelper
    {
        public static void Copy(MsgRequestMemberRank dest, MsgRequestMemberRank src)
        {
            dest.rank_type = src.rank_type;
        }
        
        public static void Merge(MsgRequestMemberRank dest, MsgRequestMemberRank src)
        {
            if(src.rank_type != (int)(0))
            {
                dest.rank_type = src.rank_type;
            }
        }
    }
    
    public class MsgResponseMemberRankHelper
    {
        public static void Copy(MsgResponseMemberRank dest, MsgResponseMemberRank src)
        {
            // rank_type and self_rank are copied before the list. Each entry is rebuilt through
            // GuildMemberRankHelper.Copy, which gives every new entry its own head_show_base
            // object whenever src's entry has one.
            dest.rank_type = src.rank_type;
            dest.self_rank = src.self_rank;
            dest.rank_list.Clear();
            foreach(GuildMemberRank g13 in src.rank_list)
            {
                GuildMemberRank g14 = new GuildMemberRank();
                GuildMemberRankHelper.Copy(g14, g13);
                dest.rank_list.Add(g14);
            }
        }
        
        public static void Merge(MsgResponseMemberRank dest, MsgResponseMemberRank src)
        {
            if(src.rank_type != (int)(0))
            {
                dest.rank_type = src.rank_type;
            }
            if(src.self_rank != (int)(0))
            {
                dest.self_rank = src.self_rank;
            }
            // The whole rank_list is replaced even when src.rank_type is 0 and the old rank_type
            // is kept. After such a merge the list comes from src while rank_type stays dest's.
            dest.rank_list.Clear();
            foreach(GuildMemberRank g13 in src.rank_list)
            {
                GuildMemberRank g14 = new GuildMemberRank();
                GuildMemberRankHelper.Copy(g14, g13);
                dest.rank_list.Add(g14);
            }
        }
    }
}
