/*
 * Copy and Merge for MsgResponseActivityBossScoreRank both rebuild dest.rank_data from src with
 * new ActivityBossScoreRankData objects filled by ActivityBossScoreRankDataHelper.Copy, so the two
 * lists share no elements. They differ only in next_reflesh_tick: Copy always assigns it, and
 * Merge only when it is non-zero.
 */
namespace game_common.net_msg
{
    using System.Collections.Generic;

    public class MsgResponseActivityBossScoreRankHelper
    {
        public static void Copy(MsgResponseActivityBossScoreRank dest, MsgResponseActivityBossScoreRank src)
        {
            dest.rank_data.Clear();
            List<ActivityBossScoreRankData> sourceItems;
            sourceItems = src.rank_data;
            foreach (ActivityBossScoreRankData item in sourceItems)
            {
                ActivityBossScoreRankData copy;
                copy = new ActivityBossScoreRankData();
                ActivityBossScoreRankDataHelper.Copy(copy, item);
                dest.rank_data.Add(copy);
            }
            dest.next_reflesh_tick = src.next_reflesh_tick;
            return;
        }

        public static void Merge(MsgResponseActivityBossScoreRank dest, MsgResponseActivityBossScoreRank src)
        {
            // Any existing entries are discarded, so Merge replaces the ranking as a whole.
            dest.rank_data.Clear();
            List<ActivityBossScoreRankData> sourceItems;
            sourceItems = src.rank_data;
            foreach (ActivityBossScoreRankData item in sourceItems)
            {
                ActivityBossScoreRankData copy;
                copy = new ActivityBossScoreRankData();
                // Elements are copied, not merged, so an entry with score 0 in src yields score 0
                // in dest.
                ActivityBossScoreRankDataHelper.Copy(copy, item);
                dest.rank_data.Add(copy);
            }
            if (src.next_reflesh_tick != 0)
            {
                dest.next_reflesh_tick = src.next_reflesh_tick;
            }
            return;
        }
    }
}
