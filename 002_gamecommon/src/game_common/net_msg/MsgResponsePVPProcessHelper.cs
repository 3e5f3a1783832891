/*
 * Copies a PvP progress message holding one list of per-player progress entries. Copy and Merge
 * have identical bodies: each clears dest.playerlist and appends one new PvPTeamerProcessData per
 * src entry, filled by PvPTeamerProcessDataHelper.Copy, so dest ends with the same count, order
 * and values as src but separate objects.
 */
using System.Collections.Generic;

namespace game_common.net_msg
{
    public class MsgResponsePVPProcessHelper
    {
        public static void Copy(MsgResponsePVPProcess dest, MsgResponsePVPProcess src)
        {
            dest.playerlist.Clear();
            global::System.Collections.Generic.List<PvPTeamerProcessData> playerlist = src.playerlist;
            foreach (PvPTeamerProcessData current in playerlist)
            {
                PvPTeamerProcessData pvPTeamerProcessData = new PvPTeamerProcessData();
                PvPTeamerProcessDataHelper.Copy(pvPTeamerProcessData, current);
                dest.playerlist.Add(pvPTeamerProcessData);
            }
        }

        /// <summary>
        /// An empty src list leaves dest's list empty; no dest entry survives a Merge.
        /// </summary>
        public static void Merge(MsgResponsePVPProcess dest, MsgResponsePVPProcess src)
        {
            dest.playerlist.Clear();
            global::System.Collections.Generic.List<PvPTeamerProcessData> playerlist = src.playerlist;
            foreach (PvPTeamerProcessData current in playerlist)
            {
                PvPTeamerProcessData pvPTeamerProcessData = new PvPTeamerProcessData();
                PvPTeamerProcessDataHelper.Copy(pvPTeamerProcessData, current);
                dest.playerlist.Add(pvPTeamerProcessData);
            }
        }
    }
}
