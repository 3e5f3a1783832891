/*
 * Copies or merges live PvP fight state: the two team scores and the per-player score list. Copy
 * overwrites both scores; Merge keeps dest's score where src's is 0. In both, dest.playerlist is
 * cleared and refilled with new PvPTeamerScoreData objects built by PvPTeamerScoreDataHelper.Copy.
 */
using System.Collections.Generic;

namespace game_common.net_msg
{
    public class MsgResponsePVPFightInfoHelper
    {
        public static void Copy(MsgResponsePVPFightInfo dest, MsgResponsePVPFightInfo src)
        {
            dest.bluescore = src.bluescore;
            dest.redscore = src.redscore;
            dest.playerlist.Clear();
            global::System.Collections.Generic.List<PvPTeamerScoreData> playerlist = src.playerlist;
            foreach (PvPTeamerScoreData current in playerlist)
            {
                PvPTeamerScoreData pvPTeamerScoreData = new PvPTeamerScoreData();
                PvPTeamerScoreDataHelper.Copy(pvPTeamerScoreData, current);
                dest.playerlist.Add(pvPTeamerScoreData);
            }
        }

        public static void Merge(MsgResponsePVPFightInfo dest, MsgResponsePVPFightInfo src)
        {
            if (src.bluescore != 0)
            {
                dest.bluescore = src.bluescore;
            }
            if (src.redscore != 0)
            {
                dest.redscore = src.redscore;
            }
            // The list is replaced even in Merge, so src with bluescore 5, redscore 0 and no
            // players gives dest bluescore 5, its old redscore and an empty list.
            dest.playerlist.Clear();
            global::System.Collections.Generic.List<PvPTeamerScoreData> playerlist = src.playerlist;
            foreach (PvPTeamerScoreData current in playerlist)
            {
                PvPTeamerScoreData pvPTeamerScoreData = new PvPTeamerScoreData();
                PvPTeamerScoreDataHelper.Copy(pvPTeamerScoreData, current);
                dest.playerlist.Add(pvPTeamerScoreData);
            }
        }
    }
}
