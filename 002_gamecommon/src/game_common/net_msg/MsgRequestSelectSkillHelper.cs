/*
 * Copies or merges skill_id and skill_sub_type between two MsgRequestSelectSkill messages, with
 * Merge ignoring source fields equal to 0.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgRequestSelectSkillHelper
    {
        public static void Copy(MsgRequestSelectSkill dest, MsgRequestSelectSkill src)
        {
            dest.skill_id = src.skill_id;
            dest.skill_sub_type = src.skill_sub_type;
        }

        public static void Merge(MsgRequestSelectSkill dest, MsgRequestSelectSkill src)
        {
            if (src.skill_id != default(int))
            {
                dest.skill_id = src.skill_id;
            }

            // Merging a source sub type of 0 into a destination sub type of 2 keeps 2, so sub type
            // 0 cannot be applied through Merge.
            if (src.skill_sub_type != default(int))
            {
                dest.skill_sub_type = src.skill_sub_type;
            }
        }
    }
} // namespace game_common.net_msg
