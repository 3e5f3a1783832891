/*
 * Copies the result of a MsgResponseSelectSkill. Merge copies it only when it is nonzero, so a
 * zero result in the source is ignored.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgResponseSelectSkillHelper
    {
        public static void Copy(MsgResponseSelectSkill dest, MsgResponseSelectSkill src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseSelectSkill dest, MsgResponseSelectSkill src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }
} // namespace game_common.net_msg
