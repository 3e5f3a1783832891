/*
 * Copy sets playerid and name from src. Merge takes playerid only when non-zero and name only when
 * it differs from the empty string, keeping dest's value otherwise.
 */
using System;

namespace game_common.net_msg
{
    public class MsgResponsePVPInviteHelper
    {
        public static void Copy(MsgResponsePVPInvite dest, MsgResponsePVPInvite src)
        {
            dest.playerid = src.playerid;
            dest.name = src.name;
        }

        public static void Merge(MsgResponsePVPInvite dest, MsgResponsePVPInvite src)
        {
            if (src.playerid != global::System.UInt32.MinValue)
            {
                dest.playerid = src.playerid;
            }
            if (src.name != "")
            {
                dest.name = src.name;
            }
        }
    }
}
