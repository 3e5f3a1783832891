/*
 * Copies or merges skill_id and result between two MsgResponseOpenSkill messages. Merge writes a
 * field only when the source value is nonzero.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgResponseOpenSkillHelper
    {
        public static void Copy(MsgResponseOpenSkill dest, MsgResponseOpenSkill src)
        {
            dest.skill_id = src.skill_id;
            dest.result = src.result;
        }

        public static void Merge(MsgResponseOpenSkill dest, MsgResponseOpenSkill src)
        {
            if (src.skill_id != default(int))
            {
                dest.skill_id = src.skill_id;
            }

            // Merge cannot reset result to 0; a destination result of 3 stays 3.
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }
} // namespace game_common.net_msg
