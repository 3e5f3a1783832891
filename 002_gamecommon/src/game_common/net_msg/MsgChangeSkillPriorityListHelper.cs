/*
 * Copies both swap indices of a MsgChangeSkillPriorityList, or merges them so that the destination
 * keeps its own value wherever the source holds 0.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgChangeSkillPriorityListHelper
    {
        public static void Copy(MsgChangeSkillPriorityList dest, MsgChangeSkillPriorityList src)
        {
            dest.index = src.index;
            dest.exchangeindex = src.exchangeindex;
        }

        public static void Merge(MsgChangeSkillPriorityList dest, MsgChangeSkillPriorityList src)
        {
            // Index 0 counts as absent, so merging a source index of 0 into a destination index of
            // 3 leaves 3 and cannot select slot 0.
            if (src.index != default(int))
            {
                dest.index = src.index;
            }

            if (src.exchangeindex != default(int))
            {
                dest.exchangeindex = src.exchangeindex;
            }
        }
    }
} // namespace game_common.net_msg
