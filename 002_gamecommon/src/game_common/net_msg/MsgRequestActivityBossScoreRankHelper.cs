/*
 * Copy and Merge for MsgRequestActivityBossScoreRank have empty bodies; calling either leaves dest
 * exactly as it was.
 */
namespace game_common.net_msg
{
    public class MsgRequestActivityBossScoreRankHelper
    {
        public static void Copy(MsgRequestActivityBossScoreRank dest, MsgRequestActivityBossScoreRank src)
        {
        }

        public static void Merge(MsgRequestActivityBossScoreRank dest, MsgRequestActivityBossScoreRank src)
        {
        }
    }
}
