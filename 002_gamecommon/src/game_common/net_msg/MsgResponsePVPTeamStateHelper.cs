/*
 * Copy always sets dest.state from src; Merge sets it only when src.state is not UInt32.MinValue
 * (0), so a zero state in src never overwrites dest.
 */
using System;

namespace game_common.net_msg
{
    public class MsgResponsePVPTeamStateHelper
    {
        public static void Copy(MsgResponsePVPTeamState dest, MsgResponsePVPTeamState src)
        {
            dest.state = src.state;
        }

        public static void Merge(MsgResponsePVPTeamState dest, MsgResponsePVPTeamState src)
        {
            if (src.state != global::System.UInt32.MinValue)
            {
                dest.state = src.state;
            }
        }
    }
}
