/*
 * Copy and Merge for MsgRespDailyActivityBackList, whose six fields are int lists. Both methods do
 * the same thing: each dest list is cleared and refilled with src's elements in order. Unlike the
 * scalar helpers, Merge therefore replaces rather than combines, and an empty src list empties
 * dest. Nothing here checks that the six lists have equal lengths.
 */
namespace game_common.net_msg
{
    public class MsgRespDailyActivityBackListHelper
    {
        public static void Copy(MsgRespDailyActivityBackList dest, MsgRespDailyActivityBackList src)
        {
            // Clearing and re-adding keeps dest's own list objects rather than assigning new ones.
            // If dest and src are the same instance, Clear empties the source before the loop
            // reads it, and the list ends up empty.
            dest.activityid.Clear();
            foreach(int vactivityid in src.activityid)
            {
                dest.activityid.Add(vactivityid);
            }

            dest.back_time.Clear();
            foreach(int vback_time in src.back_time)
            {
                dest.back_time.Add(vback_time);
            }

            dest.state.Clear();
            foreach(int vstate in src.state)
            {
                dest.state.Add(vstate);
            }

            dest.level.Clear();
            foreach(int vlevel in src.level)
            {
                dest.level.Add(vlevel);
            }

            dest.vip_back_time.Clear();
            foreach(int vvip_back_time in src.vip_back_time)
            {
                dest.vip_back_time.Add(vvip_back_time);
            }

            dest.vip_back_extra_yb.Clear();
            foreach(int vvip_back_extra_yb in src.vip_back_extra_yb)
            {
                dest.vip_back_extra_yb.Add(vvip_back_extra_yb);
            }

        }

        /// <summary>
        /// Example: dest.state [1, 2, 3] merged with src.state [4] ends as [4], not [1, 2, 3, 4].
        /// </summary>
        public static void Merge(MsgRespDailyActivityBackList dest, MsgRespDailyActivityBackList src)
        {
            dest.activityid.Clear();
            foreach(int vactivityid in src.activityid)
            {
                dest.activityid.Add(vactivityid);
            }

            dest.back_time.Clear();
            foreach(int vback_time in src.back_time)
            {
                dest.back_time.Add(vback_time);
            }

            dest.state.Clear();
            foreach(int vstate in src.state)
            {
                dest.state.Add(vstate);
            }

            dest.level.Clear();
            foreach(int vlevel in src.level)
            {
                dest.level.Add(vlevel);
            }

            dest.vip_back_time.Clear();
            foreach(int vvip_back_time in src.vip_back_time)
            {
                dest.vip_back_time.Add(vvip_back_time);
            }

            dest.vip_back_extra_yb.Clear();
            foreach(int vvip_back_extra_yb in src.vip_back_extra_yb)
            {
                dest.vip_back_extra_yb.Add(vvip_back_extra_yb);
            }

        }
    }
}
