/*
 * Copies or merges skill_tag and flag between two MsgSetAiAutoCastSkill messages. Copy overwrites
 * both fields; Merge overwrites only the nonzero ones.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgSetAiAutoCastSkillHelper
    {
        public static void Copy(MsgSetAiAutoCastSkill dest, MsgSetAiAutoCastSkill src)
        {
            dest.skill_tag = src.skill_tag;
            dest.flag = src.flag;
        }

        public static void Merge(MsgSetAiAutoCastSkill dest, MsgSetAiAutoCastSkill src)
        {
            if (src.skill_tag != default(int))
            {
                dest.skill_tag = src.skill_tag;
            }

            // Merge cannot turn a flag of 1 into 0, because a source flag of 0 is skipped.
            if (src.flag != default(int))
            {
                dest.flag = src.flag;
            }
        }
    }
} // namespace game_common.net_msg
