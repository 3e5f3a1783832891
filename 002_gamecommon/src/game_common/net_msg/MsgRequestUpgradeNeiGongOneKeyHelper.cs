/*
 * Copies or merges nei_gong_id and type between two MsgRequestUpgradeNeiGongOneKey messages. Copy
 * overwrites both fields; Merge overwrites only those whose source value is nonzero.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgRequestUpgradeNeiGongOneKeyHelper
    {
        public static void Copy(MsgRequestUpgradeNeiGongOneKey dest, MsgRequestUpgradeNeiGongOneKey src)
        {
            dest.nei_gong_id = src.nei_gong_id;
            dest.type = src.type;
        }

        public static void Merge(MsgRequestUpgradeNeiGongOneKey dest, MsgRequestUpgradeNeiGongOneKey src)
        {
            if (src.nei_gong_id != default(int))
            {
                dest.nei_gong_id = src.nei_gong_id;
            }

            // Merge can change type only to a nonzero value; a source type of 0 keeps the
            // destination's type.
            if (src.type != default(int))
            {
                dest.type = src.type;
            }
        }
    }
} // namespace game_common.net_msg
