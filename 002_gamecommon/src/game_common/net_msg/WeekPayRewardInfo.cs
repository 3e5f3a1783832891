/*
 * Copy and merge helpers for the weekly and daily total pay reward messages and their shared
 * reward record, WeekDayTotalPay. Scalar fields follow one rule throughout: Copy assigns them, and
 * Merge assigns them only when the source value is non-zero. The reward lists are the exception.
 * Both Copy and Merge empty the destination list and refill it with fresh copies of the source
 * records, so the list is replaced rather than merged item by item.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    public class WeekDayTotalPayHelper
    {
        public static void Copy(WeekDayTotalPay dest, WeekDayTotalPay src)
        {
            dest.reward_id = src.reward_id;
            dest.complte_cnt = src.complte_cnt;
            dest.is_take = src.is_take;
        }

        /// <summary>
        /// is_take uses the same non-zero test, so Merge cannot reset it to 0, and complte_cnt
        /// likewise keeps dest's count when src reports 0.
        /// </summary>
        public static void Merge(WeekDayTotalPay dest, WeekDayTotalPay src)
        {
            if (src.reward_id != global::System.Convert.ToInt32(0))
                dest.reward_id = src.reward_id;
            if (src.complte_cnt != global::System.Convert.ToInt32(0))
                dest.complte_cnt = src.complte_cnt;
            if (src.is_take != global::System.Convert.ToInt32(0))
                dest.is_take = src.is_take;
        }
    }

    public class MsgRequestWeekDayTotalPayHelper
    {
        public static void Copy(MsgRequestWeekDayTotalPay dest, MsgRequestWeekDayTotalPay src)
        {
        }

        public static void Merge(MsgRequestWeekDayTotalPay dest, MsgRequestWeekDayTotalPay src)
        {
        }
    }

    public class MsgResponseWeekDayTotalPayHelper
    {
        /// <summary>
        /// Both lists must be non-null, since Clear and Count are called on them directly. Each
        /// record is copied into a new WeekDayTotalPay, so dest holds no reference to src's records
        /// and later edits to one do not affect the other.
        /// </summary>
        public static void Copy(MsgResponseWeekDayTotalPay dest, MsgResponseWeekDayTotalPay src)
        {
            dest.reward_list.Clear();
            List<game_common.net_msg.WeekDayTotalPay> rptlist = src.reward_list;
            for(var i = 0; i < rptlist.Count; i++)
            {
                var item = new game_common.net_msg.WeekDayTotalPay();
                WeekDayTotalPayHelper.Copy(item, rptlist[i]);
                dest.reward_list.Add(item);
            }
            dest.last_reset_time = src.last_reset_time;
        }

        public static void Merge(MsgResponseWeekDayTotalPay dest, MsgResponseWeekDayTotalPay src)
        {
            // The list is replaced, not merged: dest [a, b, c] merged with src [x] ends as [copy
            // of x], and an empty src list empties dest. Only last_reset_time gets the non-zero
            // check.
            dest.reward_list.Clear();
            List<game_common.net_msg.WeekDayTotalPay> rptlist = src.reward_list;
            for(var i = 0; i < rptlist.Count; i++)
            {
                var item = new game_common.net_msg.WeekDayTotalPay();
                WeekDayTotalPayHelper.Copy(item, rptlist[i]);
                dest.reward_list.Add(item);
            }
            if (src.last_reset_time != global::System.Convert.ToInt32(0))
                dest.last_reset_time = src.last_reset_time;
        }
    }

    public class MsgRequestTakeWeekDayTotalPayHelper
    {
        public static void Copy(MsgRequestTakeWeekDayTotalPay dest, MsgRequestTakeWeekDayTotalPay src)
        {
            dest.reward_id = src.reward_id;
        }

        /// <summary>
        /// A reward_id of 0 in src is ignored, so Merge never clears dest's id.
        /// </summary>
        public static void Merge(MsgRequestTakeWeekDayTotalPay dest, MsgRequestTakeWeekDayTotalPay src)
        {
            if (src.reward_id != global::System.Convert.ToInt32(0))
                dest.reward_id = src.reward_id;
        }
    }

    public class MsgResponseTakeWeekDayTotalPayHelper
    {
        public static void Copy(MsgResponseTakeWeekDayTotalPay dest, MsgResponseTakeWeekDayTotalPay src)
        {
            dest.reward_id = src.reward_id;
        }

        public static void Merge(MsgResponseTakeWeekDayTotalPay dest, MsgResponseTakeWeekDayTotalPay src)
        {
            if (src.reward_id != global::System.Convert.ToInt32(0))
                dest.reward_id = src.reward_id;
        }
    }

    public class MsgRequestDailyTotalPayHelper
    {
        public static void Copy(MsgRequestDailyTotalPay dest, MsgRequestDailyTotalPay src)
        {
        }

        public static void Merge(MsgRequestDailyTotalPay dest, MsgRequestDailyTotalPay src)
        {
        }
    }

    public class MsgResponseDailyTotalPayHelper
    {
        public static void Copy(MsgResponseDailyTotalPay dest, MsgResponseDailyTotalPay src)
        {
            // Same deep list copy as the weekly response, reusing the WeekDayTotalPay record and
            // its helper.
            dest.reward_list.Clear();
            List<game_common.net_msg.WeekDayTotalPay> rptlist = src.reward_list;
            for(var i = 0; i < rptlist.Count; i++)
            {
                var item = new game_common.net_msg.WeekDayTotalPay();
                WeekDayTotalPayHelper.Copy(item, rptlist[i]);
                dest.reward_list.Add(item);
            }
            dest.last_reset_time = src.last_reset_time;
            dest.take_first_pay_time = src.take_first_pay_time;
        }

        public static void Merge(MsgResponseDailyTotalPay dest, MsgResponseDailyTotalPay src)
        {
            // As in the weekly Merge, the list is always replaced. The two time fields below keep
            // dest's values when src holds 0; for example, dest take_first_pay_time 100 with src 0
            // stays 100.
            dest.reward_list.Clear();
            List<game_common.net_msg.WeekDayTotalPay> rptlist = src.reward_list;
            for(var i = 0; i < rptlist.Count; i++)
            {
                var item = new game_common.net_msg.WeekDayTotalPay();
                WeekDayTotalPayHelper.Copy(item, rptlist[i]);
                dest.reward_list.Add(item);
            }
            if (src.last_reset_time != global::System.Convert.ToInt32(0))
                dest.last_reset_time = src.last_reset_time;
            if (src.take_first_pay_time != global::System.Convert.ToInt32(0))
                dest.take_first_pay_time = src.take_first_pay_time;
        }
    }

    public class MsgRequestTakeDailyTotalPayHelper
    {
        public static void Copy(MsgRequestTakeDailyTotalPay dest, MsgRequestTakeDailyTotalPay src)
        {
            dest.reward_id = src.reward_id;
        }

        public static void Merge(MsgRequestTakeDailyTotalPay dest, MsgRequestTakeDailyTotalPay src)
        {
            // Same non-zero rule as the weekly take request.
            if (src.reward_id != global::System.Convert.ToInt32(0))
                dest.reward_id = src.reward_id;
        }
    }

    public class MsgResponseTakeDailyTotalPayHelper
    {
        public static void Copy(MsgResponseTakeDailyTotalPay dest, MsgResponseTakeDailyTotalPay src)
        {
            dest.reward_id = src.reward_id;
        }

        public static void Merge(MsgResponseTakeDailyTotalPay dest, MsgResponseTakeDailyTotalPay src)
        {
            if (src.reward_id != global::System.Convert.ToInt32(0))
                dest.reward_id = src.reward_id;
        }
    }
}
