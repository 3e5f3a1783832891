/*
 * Copies or merges all six int fields of a MsgResponseUpgradeNeiGong, including the new level, the
 * level-up flag and world_level_add_exp. Copy overwrites every field. Merge updates each field
 * independently and only when the source value is nonzero.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgResponseUpgradeNeiGongHelper
    {
        public static void Copy(MsgResponseUpgradeNeiGong dest, MsgResponseUpgradeNeiGong src)
        {
            dest.nei_gong_id = src.nei_gong_id;
            dest.result = src.result;
            dest.new_level = src.new_level;
            dest.level_up_flag = src.level_up_flag;
            dest.type = src.type;
            dest.world_level_add_exp = src.world_level_add_exp;
        }

        public static void Merge(MsgResponseUpgradeNeiGong dest, MsgResponseUpgradeNeiGong src)
        {
            if (src.nei_gong_id != default(int))
            {
                dest.nei_gong_id = src.nei_gong_id;
            }

            if (src.result != default(int))
            {
                dest.result = src.result;
            }

            if (src.new_level != default(int))
            {
                dest.new_level = src.new_level;
            }

            // If the source reports level_up_flag 0 and the destination holds 1, the merge keeps
            // 1, so a cleared flag is not carried over.
            if (src.level_up_flag != default(int))
            {
                dest.level_up_flag = src.level_up_flag;
            }

            if (src.type != default(int))
            {
                dest.type = src.type;
            }

            // A source world_level_add_exp of 0 leaves the destination's previous value in place.
            // For example, merging {new_level 0, world_level_add_exp 0} over {new_level 5,
            // world_level_add_exp 20} changes neither field.
            if (src.world_level_add_exp != default(int))
            {
                dest.world_level_add_exp = src.world_level_add_exp;
            }
        }
    }
} // namespace game_common.net_msg
