/*
 * Copies the single nothing field of MsgReqAiAutoCastSkillList. Merge copies it only when it is
 * nonzero, so a zero in the source leaves the destination's value unchanged.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgReqAiAutoCastSkillListHelper
    {
        public static void Copy(MsgReqAiAutoCastSkillList dest, MsgReqAiAutoCastSkillList src)
        {
            dest.nothing = src.nothing;
        }

        public static void Merge(MsgReqAiAutoCastSkillList dest, MsgReqAiAutoCastSkillList src)
        {
            if (src.nothing != default(int))
            {
                dest.nothing = src.nothing;
            }
        }
    }
} // namespace game_common.net_msg
