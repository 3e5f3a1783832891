/*
 * Copy always assigns activity_id. Merge assigns it only when the source value is non-zero, so
 * merging a zero keeps dest's id.
 */
namespace game_common.net_msg
{
    public class MsgRequestEnterActivityBossHelper
    {
        public static void Copy(MsgRequestEnterActivityBoss dest, MsgRequestEnterActivityBoss src)
        {
            dest.activity_id = src.activity_id;
            return;
        }

        public static void Merge(MsgRequestEnterActivityBoss dest, MsgRequestEnterActivityBoss src)
        {
            if (src.activity_id != 0)
            {
                dest.activity_id = src.activity_id;
            }
            return;
        }
    }
}
