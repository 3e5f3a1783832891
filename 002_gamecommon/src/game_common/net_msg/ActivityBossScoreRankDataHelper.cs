/*
 * Field-by-field copy helpers for ActivityBossScoreRankData. Copy overwrites all four fields,
 * while Merge overwrites only those whose source value is non-zero or a non-empty string.
 */
namespace game_common.net_msg
{
    public class ActivityBossScoreRankDataHelper
    {
        public static void Copy(ActivityBossScoreRankData dest, ActivityBossScoreRankData src)
        {
            dest.player_id = src.player_id;
            dest.name = src.name;
            dest.head = src.head;
            dest.score = src.score;
            return;
        }

        /// <summary>
        /// Example: dest.score 50 with src.score 0 stays 50 here, whereas Copy would set it to 0.
        /// </summary>
        public static void Merge(ActivityBossScoreRankData dest, ActivityBossScoreRankData src)
        {
            if (src.player_id != 0)
            {
                dest.player_id = src.player_id;
            }
            if (src.name != string.Empty)
            {
                dest.name = src.name;
            }
            if (src.head != 0)
            {
                dest.head = src.head;
            }
            if (src.score != 0)
            {
                dest.score = src.score;
            }
            return;
        }
    }
}
