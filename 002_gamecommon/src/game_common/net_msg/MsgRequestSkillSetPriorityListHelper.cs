/*
 * Copies the nothing field of MsgRequestSkillSetPriorityList. Merge takes it only when the source
 * value is nonzero, so a zero leaves the destination untouched.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgRequestSkillSetPriorityListHelper
    {
        public static void Copy(MsgRequestSkillSetPriorityList dest, MsgRequestSkillSetPriorityList src)
        {
            dest.nothing = src.nothing;
        }

        public static void Merge(MsgRequestSkillSetPriorityList dest, MsgRequestSkillSetPriorityList src)
        {
            if (src.nothing != default(int))
            {
                dest.nothing = src.nothing;
            }
        }
    }
} // namespace game_common.net_msg
