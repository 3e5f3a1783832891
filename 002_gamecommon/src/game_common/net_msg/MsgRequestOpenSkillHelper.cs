/*
 * Copies the skill_id of a MsgRequestOpenSkill. Merge copies it only when it is nonzero, so an id
 * of 0 never overwrites the destination.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgRequestOpenSkillHelper
    {
        public static void Copy(MsgRequestOpenSkill dest, MsgRequestOpenSkill src)
        {
            dest.skill_id = src.skill_id;
        }

        public static void Merge(MsgRequestOpenSkill dest, MsgRequestOpenSkill src)
        {
            if (src.skill_id != default(int))
            {
                dest.skill_id = src.skill_id;
            }
        }
    }
} // namespace game_common.net_msg
