/*
 * Copies or merges nei_gong_id and result between two MsgResponseTrainNeiGong messages. Copy
 * overwrites both fields; Merge overwrites only those that are nonzero in the source.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgResponseTrainNeiGongHelper
    {
        public static void Copy(MsgResponseTrainNeiGong dest, MsgResponseTrainNeiGong src)
        {
            dest.nei_gong_id = src.nei_gong_id;
            dest.result = src.result;
        }

        public static void Merge(MsgResponseTrainNeiGong dest, MsgResponseTrainNeiGong src)
        {
            if (src.nei_gong_id != default(int))
            {
                dest.nei_gong_id = src.nei_gong_id;
            }

            // A source result of 0 is treated as absent, so merging it over a destination result
            // of 2 keeps 2.
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }
} // namespace game_common.net_msg
