/*
 * Copies a team list message: a list of PvPTeamerData plus a type value. Both methods clear
 * dest.playerlist and refill it with new entries built by PvPTeamerDataHelper.Copy; they differ
 * only on type, which Copy always takes and Merge takes only when non-zero.
 */
using System;
using System.Collections.Generic;

namespace game_common.net_msg
{
    public class MsgResponsePVPTeamListHelper
    {
        public static void Copy(MsgResponsePVPTeamList dest, MsgResponsePVPTeamList src)
        {
            dest.playerlist.Clear();
            global::System.Collections.Generic.List<PvPTeamerData> playerlist = src.playerlist;
            foreach (PvPTeamerData current in playerlist)
            {
                PvPTeamerData pvPTeamerData = new PvPTeamerData();
                PvPTeamerDataHelper.Copy(pvPTeamerData, current);
                dest.playerlist.Add(pvPTeamerData);
            }
            dest.type = src.type;
        }

        public static void Merge(MsgResponsePVPTeamList dest, MsgResponsePVPTeamList src)
        {
            dest.playerlist.Clear();
            global::System.Collections.Generic.List<PvPTeamerData> playerlist = src.playerlist;
            foreach (PvPTeamerData current in playerlist)
            {
                PvPTeamerData pvPTeamerData = new PvPTeamerData();
                PvPTeamerDataHelper.Copy(pvPTeamerData, current);
                dest.playerlist.Add(pvPTeamerData);
            }
            // So merging a src with type 0 keeps dest.type but still swaps in src's players.
            if (src.type != global::System.UInt32.MinValue)
            {
                dest.type = src.type;
            }
        }
    }
}
