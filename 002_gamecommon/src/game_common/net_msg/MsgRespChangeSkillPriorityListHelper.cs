/*
 * Copies or merges index, exchangeindex and result between two MsgRespChangeSkillPriorityList
 * messages. Copy overwrites all three fields; Merge overwrites only those whose source value is
 * nonzero.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgRespChangeSkillPriorityListHelper
    {
        public static void Copy(MsgRespChangeSkillPriorityList dest, MsgRespChangeSkillPriorityList src)
        {
            dest.index = src.index;
            dest.exchangeindex = src.exchangeindex;
            dest.result = src.result;
        }

        public static void Merge(MsgRespChangeSkillPriorityList dest, MsgRespChangeSkillPriorityList src)
        {
            if (src.index != default(int))
            {
                dest.index = src.index;
            }

            if (src.exchangeindex != default(int))
            {
                dest.exchangeindex = src.exchangeindex;
            }

            // A source result of 0 counts as absent, so merging it over a destination result of 4
            // keeps 4.
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }
} // namespace game_common.net_msg
