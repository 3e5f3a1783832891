/*
 * Deep-copy and field-merge helpers for the activity data classes, with one static helper class
 * per type. Copy assigns every listed field, zeros included, and rebuilds each list with new items
 * filled by the item type's own Copy, so dest shares no list elements with src. Merge overwrites a
 * scalar only when the source value is nonzero, or for the string field not empty, so a partial
 * update leaves the rest of dest intact. Lists are still replaced wholesale through Copy, never
 * merged item by item. Fields not named here are left untouched.
 */
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    public class CommonActivityDataHelper
    {
        /// <summary>
        /// Every assignment here is unconditional, so a zero in src overwrites dest, unlike Merge.
        /// Both arguments must be non-null.
        /// </summary>
        public static void Copy(CommonActivityData dest, CommonActivityData src)
        {
            dest.uid = src.uid;
            dest.order = src.order;
            dest.state = src.state;
            dest.start_time = src.start_time;
            dest.end_time = src.end_time;
            dest.tag_start_time = src.tag_start_time;
            dest.tag_end_time = src.tag_end_time;
            dest.switch_ctrl = src.switch_ctrl;
            dest.world_lv = src.world_lv;
        }
        
        /// <summary>
        /// Each field is taken from src only when it is nonzero. With dest.state 3, a src.state of
        /// 0 leaves 3, while a src.state of 5 sets 5. A field can therefore never be reset to 0
        /// through Merge; only Copy does that.
        /// </summary>
        public static void Merge(CommonActivityData dest, CommonActivityData src)
        {
            if (src.uid != 0)
            {
                dest.uid = src.uid;
            }
            if (src.order != 0)
            {
                dest.order = src.order;
            }
            if (src.state != 0)
            {
                dest.state = src.state;
            }
            if (src.start_time != 0)
            {
                dest.start_time = src.start_time;
            }
            if (src.end_time != 0)
            {
                dest.end_time = src.end_time;
            }
            if (src.tag_start_time != 0)
            {
                dest.tag_start_time = src.tag_start_time;
            }
            if (src.tag_end_time != 0)
            {
                dest.tag_end_time = src.tag_end_time;
            }
            if (src.switch_ctrl != 0)
            {
                dest.switch_ctrl = src.switch_ctrl;
            }
            if (src.world_lv != 0)
            {
                dest.world_lv = src.world_lv;
            }
        }
    }
    
    public class CommonActivitysHelper
    {
        public static void Copy(CommonActivitys dest, CommonActivitys src)
        {
            dest.uid = src.uid;
            dest.start_time = src.start_time;
            dest.end_time = src.end_time;
            // The list is cleared first, then refilled with fresh CommonActivityData objects, so
            // later edits to src items do not reach dest. If the same object is passed as dest and
            // src, its list ends empty, because Clear also empties the list being iterated.
            dest.activity_list.Clear();
            foreach (CommonActivityData item in src.activity_list)
            {
                CommonActivityData newItem = new CommonActivityData();
                CommonActivityDataHelper.Copy(newItem, item);
                dest.activity_list.Add(newItem);
            }
            dest.state = src.state;
        }
        
        public static void Merge(CommonActivitys dest, CommonActivitys src)
        {
            if (src.uid != 0)
            {
                dest.uid = src.uid;
            }
            if (src.start_time != 0)
            {
                dest.start_time = src.start_time;
            }
            if (src.end_time != 0)
            {
                dest.end_time = src.end_time;
            }
            // Unlike the scalars around it, the list is replaced rather than merged. An empty
            // src.activity_list empties dest's list, and each item is deep-copied with Copy, not
            // Merge.
            dest.activity_list.Clear();
            foreach (CommonActivityData item in src.activity_list)
            {
                CommonActivityData newItem = new CommonActivityData();
                CommonActivityDataHelper.Copy(newItem, item);
                dest.activity_list.Add(newItem);
            }
            if (src.state != 0)
            {
                dest.state = src.state;
            }
        }
    }

    public class SpringFestivalRewardRecordHelper
    {
        public static void Copy(SpringFestivalRewardRecord dest, SpringFestivalRewardRecord src)
        {
            dest.name = src.name;
            dest.item_id = src.item_id;
        }
        
        public static void Merge(SpringFestivalRewardRecord dest, SpringFestivalRewardRecord src)
        {
            // An empty name leaves dest.name alone. A null name is not equal to "", so it is
            // copied over.
            if (src.name != "")
            {
                dest.name = src.name;
            }
            if (src.item_id != 0)
            {
                dest.item_id = src.item_id;
            }
        }
    }
    
    public class ActivityRewardRecordDataHelper
    {
        public static void Copy(ActivityRewardRecordData dest, ActivityRewardRecordData src)
        {
            // Records are rebuilt one by one through SpringFestivalRewardRecordHelper.Copy, so
            // dest owns its own record objects.
            dest.records.Clear();
            foreach (SpringFestivalRewardRecord item in src.records)
            {
                SpringFestivalRewardRecord newItem = new SpringFestivalRewardRecord();
                SpringFestivalRewardRecordHelper.Copy(newItem, item);
                dest.records.Add(newItem);
            }
        }
        
        public static void Merge(ActivityRewardRecordData dest, ActivityRewardRecordData src)
        {
            // This type has no scalar fields to guard, so Merge performs the same full list
            // replacement as Copy.
            dest.records.Clear();
            foreach (SpringFestivalRewardRecord item in src.records)
            {
                SpringFestivalRewardRecord newItem = new SpringFestivalRewardRecord();
                SpringFestivalRewardRecordHelper.Copy(newItem, item);
                dest.records.Add(newItem);
            }
        }
    }
    
    public class SpringFestivalRewardsHelper
    {
        public static void Copy(SpringFestivalRewards dest, SpringFestivalRewards src)
        {
            dest.reward_id = src.reward_id;
            dest.num = src.num;
        }
        
        public static void Merge(SpringFestivalRewards dest, SpringFestivalRewards src)
        {
            // A reward_id or num of 0 in src is treated as unset and keeps dest's current value.
            if (src.reward_id != 0)
            {
                dest.reward_id = src.reward_id;
            }
            if (src.num != 0)
            {
                dest.num = src.num;
            }
        }
    }
    
    public class SpringFestivalActivityDataHelper
    {
        public static void Copy(SpringFestivalActivityData dest, SpringFestivalActivityData src)
        {
            dest.rewards.Clear();
            foreach (SpringFestivalRewards item in src.rewards)
            {
                SpringFestivalRewards newItem = new SpringFestivalRewards();
                SpringFestivalRewardsHelper.Copy(newItem, item);
                dest.rewards.Add(newItem);
            }
        }
        
        public static void Merge(SpringFestivalActivityData dest, SpringFestivalActivityData src)
        {
            // This does the same wholesale replacement as Copy: every existing reward in dest is
            // dropped, even when src has none.
            dest.rewards.Clear();
            foreach (SpringFestivalRewards item in src.rewards)
            {
                SpringFestivalRewards newItem = new SpringFestivalRewards();
                SpringFestivalRewardsHelper.Copy(newItem, item);
                dest.rewards.Add(newItem);
            }
        }
    }

    public class ActivityPlayerRecordDataHelper
    {
        public static void Copy(ActivityPlayerRecordData dest, ActivityPlayerRecordData src)
        {
            dest.player_id = src.player_id;
            dest.param1 = src.param1;
        }
        
        public static void Merge(ActivityPlayerRecordData dest, ActivityPlayerRecordData src)
        {
            if (src.player_id != 0)
            {
                dest.player_id = src.player_id;
            }
            if (src.param1 != 0)
            {
                dest.param1 = src.param1;
            }
        }
    }
    
    public class ActivityAllPlayerRecordDataHelper
    {
        public static void Copy(ActivityAllPlayerRecordData dest, ActivityAllPlayerRecordData src)
        {
            dest.activity_id = src.activity_id;
            dest.records.Clear();
            foreach (ActivityPlayerRecordData item in src.records)
            {
                ActivityPlayerRecordData newItem = new ActivityPlayerRecordData();
                ActivityPlayerRecordDataHelper.Copy(newItem, item);
                dest.records.Add(newItem);
            }
        }
        
        public static void Merge(ActivityAllPlayerRecordData dest, ActivityAllPlayerRecordData src)
        {
            if (src.activity_id != 0)
            {
                dest.activity_id = src.activity_id;
            }
            // activity_id above is guarded against zero, but records are always replaced. A src
            // with activity_id 0 and no records therefore keeps dest's id and still clears
            // dest.records.
            dest.records.Clear();
            foreach (ActivityPlayerRecordData item in src.records)
            {
                ActivityPlayerRecordData newItem = new ActivityPlayerRecordData();
                ActivityPlayerRecordDataHelper.Copy(newItem, item);
                dest.records.Add(newItem);
            }
        }
    }

    public class ActivityLimitShopPerDataHelper
    {
        public static void Copy(ActivityLimitShopPerData dest, ActivityLimitShopPerData src)
        {
            dest.limitshop_id = src.limitshop_id;
            dest.buy_num = src.buy_num;
        }
        
        public static void Merge(ActivityLimitShopPerData dest, ActivityLimitShopPerData src)
        {
            if (src.limitshop_id != 0)
            {
                dest.limitshop_id = src.limitshop_id;
            }
            if (src.buy_num != 0)
            {
                dest.buy_num = src.buy_num;
            }
        }
    }
	
	public class ActivityLimitShopServerDataHelper
    {
        public static void Copy(ActivityLimitShopServerData dest, ActivityLimitShopServerData src)
        {
            // activity_id is the only field this helper touches.
            dest.activity_id = src.activity_id;
        }
        
        public static void Merge(ActivityLimitShopServerData dest, ActivityLimitShopServerData src)
        {
            if (src.activity_id != 0)
            {
                dest.activity_id = src.activity_id;
            }
        }
    }
    
    public class OpenServiceActivityTypeHelper
    {
        public static void Copy(OpenServiceActivityType dest, OpenServiceActivityType src)
        {
            dest.type = src.type;
        }
        
        public static void Merge(OpenServiceActivityType dest, OpenServiceActivityType src)
        {
            // A type of 0 counts as unset and leaves dest.type unchanged.
            if (src.type != 0)
            {
                dest.type = src.type;
            }
        }
    }
    
    public class ActivityRecallAllPlayerHelper
    {
        public static void Copy(ActivityRecallAllPlayer dest, ActivityRecallAllPlayer src)
        {
            // The int values are copied one by one into dest's own list, so the lists stay
            // independent of src's; ints need no per-item helper.
            dest.recall_player.Clear();
            foreach (int item in src.recall_player)
            {
                dest.recall_player.Add(item);
            }
            dest.back_player.Clear();
            foreach (int item in src.back_player)
            {
                dest.back_player.Add(item);
            }
        }
        
        public static void Merge(ActivityRecallAllPlayer dest, ActivityRecallAllPlayer src)
        {
            // For this type Merge is identical to Copy, since both of its fields are lists and
            // lists are always replaced.
            dest.recall_player.Clear();
            foreach (int item in src.recall_player)
            {
                dest.recall_player.Add(item);
            }
            dest.back_player.Clear();
            foreach (int item in src.back_player)
            {
                dest.back_player.Add(item);
            }
        }
    }
    
    public class ActivityRecallTaskDataHelper
    {
        public static void Copy(ActivityRecallTaskData dest, ActivityRecallTaskData src)
        {
            dest.id = src.id;
            dest.process = src.process;
        }
        
        public static void Merge(ActivityRecallTaskData dest, ActivityRecallTaskData src)
        {
            // An id or process of 0 in src cannot reset dest's value; only Copy can.
            if (src.id != 0)
            {
                dest.id = src.id;
            }
            if (src.process != 0)
            {
                dest.process = src.process;
            }
        }
    }
    
    public class ActivityRecallPlayerDataHelper
    {
        public static void Copy(ActivityRecallPlayerData dest, ActivityRecallPlayerData src)
        {
            dest.binder_id = src.binder_id;
            dest.unbind_cnt = src.unbind_cnt;
            dest.recall_flag = src.recall_flag;
            // task_data gets new ActivityRecallTaskData objects copied field by field, including
            // zero id or process values.
            dest.task_data.Clear();
            foreach (ActivityRecallTaskData item in src.task_data)
            {
                ActivityRecallTaskData newItem = new ActivityRecallTaskData();
                ActivityRecallTaskDataHelper.Copy(newItem, item);
                dest.task_data.Add(newItem);
            }
        }
        
        public static void Merge(ActivityRecallPlayerData dest, ActivityRecallPlayerData src)
        {
            if (src.binder_id != 0)
            {
                dest.binder_id = src.binder_id;
            }
            if (src.unbind_cnt != 0)
            {
                dest.unbind_cnt = src.unbind_cnt;
            }
            if (src.recall_flag != 0)
            {
                dest.recall_flag = src.recall_flag;
            }
            // The three counters above keep dest's value when src holds 0, but task_data is
            // replaced outright. For example, a dest with 4 tasks merged with a src holding 2 ends
            // with exactly src's 2.
            dest.task_data.Clear();
            foreach (ActivityRecallTaskData item in src.task_data)
            {
                ActivityRecallTaskData newItem = new ActivityRecallTaskData();
                ActivityRecallTaskDataHelper.Copy(newItem, item);
                dest.task_data.Add(newItem);
            }
        }
    }
}
