/*
 * Both Copy and Merge have empty bodies, so calling either leaves dest exactly as it was.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestImproveStateHelper
    {
        public static void Copy(MsgRequestImproveState dest, MsgRequestImproveState src)
        {
        }

        public static void Merge(MsgRequestImproveState dest, MsgRequestImproveState src)
        {
        }
    };
};
