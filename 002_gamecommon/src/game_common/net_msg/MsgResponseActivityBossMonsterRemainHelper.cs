/*
 * Copy always writes remain_num to dest. Merge writes it only when the source is non-zero, so
 * Merge can never set remain_num to 0.
 */
namespace game_common.net_msg
{
    public class MsgResponseActivityBossMonsterRemainHelper
    {
        public static void Copy(MsgResponseActivityBossMonsterRemain dest, MsgResponseActivityBossMonsterRemain src)
        {
            dest.remain_num = src.remain_num;
            return;
        }

        public static void Merge(MsgResponseActivityBossMonsterRemain dest, MsgResponseActivityBossMonsterRemain src)
        {
            if (src.remain_num != 0)
            {
                dest.remain_num = src.remain_num;
            }
            return;
        }
    }
}
