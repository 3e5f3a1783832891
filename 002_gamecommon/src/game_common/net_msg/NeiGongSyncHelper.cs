/*
 * Copies or merges the id, level and exp of one NeiGongSync into another. Copy overwrites all
 * three fields; Merge overwrites only those that are nonzero in the source.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  NeiGongSyncHelper
    {
        public static void Copy(NeiGongSync dest, NeiGongSync src)
        {
            dest.nei_gong_id = src.nei_gong_id;
            dest.nei_gong_level = src.nei_gong_level;
            dest.nei_gong_exp = src.nei_gong_exp;
        }

        public static void Merge(NeiGongSync dest, NeiGongSync src)
        {
            if (src.nei_gong_id != default(int))
            {
                dest.nei_gong_id = src.nei_gong_id;
            }

            if (src.nei_gong_level != default(int))
            {
                dest.nei_gong_level = src.nei_gong_level;
            }

            // A source exp of 0 is ignored, so merging {level 3, exp 0} over {level 2, exp 40}
            // yields level 3 with exp 40.
            if (src.nei_gong_exp != default(int))
            {
                dest.nei_gong_exp = src.nei_gong_exp;
            }
        }
    }
} // namespace game_common.net_msg
