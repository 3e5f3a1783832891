/*
 * Copies or merges a player's PvP award: playerid, score, allscore, wincount and an item list.
 * Copy overwrites every scalar; Merge overwrites one only when src's is non-zero. Both clear
 * dest.itemlist and add a new PvPAwardItemData per src item via PvPAwardItemDataHelper.Copy.
 * MsgResponsePVPEndInfoHelper calls Copy and Merge for its selfaward.
 */
using System;
using System.Collections.Generic;

namespace game_common.net_msg
{
    public class PVPPlayerAwardHelper
    {
        public static void Copy(PVPPlayerAward dest, PVPPlayerAward src)
        {
            dest.playerid = src.playerid;
            dest.score = src.score;
            dest.allscore = src.allscore;
            dest.wincount = src.wincount;
            dest.itemlist.Clear();
            global::System.Collections.Generic.List<PvPAwardItemData> itemlist = src.itemlist;
            foreach (PvPAwardItemData current in itemlist)
            {
                PvPAwardItemData pvPAwardItemData = new PvPAwardItemData();
                PvPAwardItemDataHelper.Copy(pvPAwardItemData, current);
                dest.itemlist.Add(pvPAwardItemData);
            }
        }

        public static void Merge(PVPPlayerAward dest, PVPPlayerAward src)
        {
            if (src.playerid != global::System.UInt32.MinValue)
            {
                dest.playerid = src.playerid;
            }
            if (src.score != 0)
            {
                dest.score = src.score;
            }
            if (src.allscore != 0)
            {
                dest.allscore = src.allscore;
            }
            if (src.wincount != 0)
            {
                dest.wincount = src.wincount;
            }
            // The item list is replaced, not combined: dest items [a, b] merged with src items [c]
            // end as one copy of c, and an empty src list clears dest.
            dest.itemlist.Clear();
            global::System.Collections.Generic.List<PvPAwardItemData> itemlist = src.itemlist;
            foreach (PvPAwardItemData current in itemlist)
            {
                PvPAwardItemData pvPAwardItemData = new PvPAwardItemData();
                PvPAwardItemDataHelper.Copy(pvPAwardItemData, current);
                dest.itemlist.Add(pvPAwardItemData);
            }
        }
    }
}
