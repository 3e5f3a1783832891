/*
 * Copy overwrites dest.playerid with src's in every case; Merge overwrites it only when
 * src.playerid differs from UInt32.MinValue, which is 0, so zero acts as not set.
 */
using System;

namespace game_common.net_msg
{
    public class MsgResponsePVPConfirmCancelHelper
    {
        public static void Copy(MsgResponsePVPConfirmCancel dest, MsgResponsePVPConfirmCancel src)
        {
            dest.playerid = src.playerid;
        }

        public static void Merge(MsgResponsePVPConfirmCancel dest, MsgResponsePVPConfirmCancel src)
        {
            if (src.playerid != global::System.UInt32.MinValue)
            {
                dest.playerid = src.playerid;
            }
        }
    }
}
