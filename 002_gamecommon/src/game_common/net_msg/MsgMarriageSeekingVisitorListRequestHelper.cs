/*
 * Copies player_id between two MsgMarriageSeekingVisitorListRequest objects. Merge copies it only
 * when it is nonzero, so a src id of 0 keeps dest's id.
 */
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    public partial class MsgMarriageSeekingVisitorListRequestHelper
    {
        public static void Copy(MsgMarriageSeekingVisitorListRequest dest, MsgMarriageSeekingVisitorListRequest src)
        {
            dest.player_id = src.player_id;
        }

        public static void Merge(MsgMarriageSeekingVisitorListRequest dest, MsgMarriageSeekingVisitorListRequest src)
        {
            if (src.player_id != default(int))
            {
                dest.player_id = src.player_id;
            }
        }
    }
}
