/*
 * Both methods have empty bodies, so Copy and Merge on a MsgMarriageSeekingInfoTotalNumRequest
 * leave dest exactly as it was.
 */
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    public partial class MsgMarriageSeekingInfoTotalNumRequestHelper
    {
        public static void Copy(MsgMarriageSeekingInfoTotalNumRequest dest, MsgMarriageSeekingInfoTotalNumRequest src)
        {
        }

        public static void Merge(MsgMarriageSeekingInfoTotalNumRequest dest, MsgMarriageSeekingInfoTotalNumRequest src)
        {
        }
    }
}
