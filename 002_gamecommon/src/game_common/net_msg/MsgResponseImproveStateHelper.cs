/*
 * Copy sets dest.state_id from src; Merge sets it only when src.state_id is nonzero, so a zero
 * state id in src leaves dest unchanged.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgResponseImproveStateHelper
    {
        public static void Copy(MsgResponseImproveState dest, MsgResponseImproveState src)
        {
            dest.state_id = src.state_id;
        }

        public static void Merge(MsgResponseImproveState dest, MsgResponseImproveState src)
        {
            if (src.state_id != 0)
                dest.state_id = src.state_id;
        }
    };
};
