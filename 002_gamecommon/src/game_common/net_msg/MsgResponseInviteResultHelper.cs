/*
 * Copy always sets dest.playerid from src; Merge sets it only when src.playerid is non-zero
 * (UInt32.MinValue is 0), so a zero id in src keeps dest's id.
 */
using System;

namespace game_common.net_msg
{
    public class MsgResponseInviteResultHelper
    {
        public static void Copy(MsgResponseInviteResult dest, MsgResponseInviteResult src)
        {
            dest.playerid = src.playerid;
        }

        public static void Merge(MsgResponseInviteResult dest, MsgResponseInviteResult src)
        {
            if (src.playerid != global::System.UInt32.MinValue)
            {
                dest.playerid = src.playerid;
            }
        }
    }
}
