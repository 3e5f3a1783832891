/*
 * Copies nei_gong_id between two MsgRequestTrainNeiGong messages. Merge copies it only when the
 * source id is nonzero, so an id of 0 never overwrites.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgRequestTrainNeiGongHelper
    {
        public static void Copy(MsgRequestTrainNeiGong dest, MsgRequestTrainNeiGong src)
        {
            dest.nei_gong_id = src.nei_gong_id;
        }

        public static void Merge(MsgRequestTrainNeiGong dest, MsgRequestTrainNeiGong src)
        {
            if (src.nei_gong_id != default(int))
            {
                dest.nei_gong_id = src.nei_gong_id;
            }
        }
    }
} // namespace game_common.net_msg
