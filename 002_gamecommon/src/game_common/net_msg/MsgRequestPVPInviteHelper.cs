/*
 * Copy always overwrites dest.playerid with src's; Merge does so only when src.playerid differs
 * from UInt32.MinValue, which is 0, so zero means not set.
 */
using System;

namespace game_common.net_msg
{
    public class MsgRequestPVPInviteHelper
    {
        public static void Copy(MsgRequestPVPInvite dest, MsgRequestPVPInvite src)
        {
            dest.playerid = src.playerid;
        }

        public static void Merge(MsgRequestPVPInvite dest, MsgRequestPVPInvite src)
        {
            if (src.playerid != global::System.UInt32.MinValue)
            {
                dest.playerid = src.playerid;
            }
        }
    }
}
