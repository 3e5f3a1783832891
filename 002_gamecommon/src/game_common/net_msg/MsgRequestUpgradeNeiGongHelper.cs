/*
 * Copies or merges nei_gong_id and type between two MsgRequestUpgradeNeiGong messages. Merge
 * writes a field only when the source value is nonzero.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgRequestUpgradeNeiGongHelper
    {
        public static void Copy(MsgRequestUpgradeNeiGong dest, MsgRequestUpgradeNeiGong src)
        {
            dest.nei_gong_id = src.nei_gong_id;
            dest.type = src.type;
        }

        public static void Merge(MsgRequestUpgradeNeiGong dest, MsgRequestUpgradeNeiGong src)
        {
            if (src.nei_gong_id != default(int))
            {
                dest.nei_gong_id = src.nei_gong_id;
            }

            // A source type of 0 is indistinguishable from absent, so merging it over a
            // destination type of 2 leaves 2.
            if (src.type != default(int))
            {
                dest.type = src.type;
            }
        }
    }
} // namespace game_common.net_msg
