/*
 * Copies viewed_player_id between two MsgMarriageSeekingDetailsRequest objects. Merge skips a zero
 * id, so merging an empty request into a filled one leaves the filled one unchanged.
 */
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    public partial class MsgMarriageSeekingDetailsRequestHelper
    {
        public static void Copy(MsgMarriageSeekingDetailsRequest dest, MsgMarriageSeekingDetailsRequest src)
        {
            dest.viewed_player_id = src.viewed_player_id;
        }

        public static void Merge(MsgMarriageSeekingDetailsRequest dest, MsgMarriageSeekingDetailsRequest src)
        {
            if (src.viewed_player_id != default(int))
            {
                dest.viewed_player_id = src.viewed_player_id;
            }
        }
    }
}
