/*
 * Deep-copies or merges a PvP end-of-match result: win, bluescore, redscore, a list of per-player
 * score entries and an optional selfaward. Both methods rebuild playerlist from new
 * PvPTeamerScoreData objects, so dest shares no elements with src. Copy mirrors src, nulls
 * included; Merge keeps dest values where src holds zero or null and recurses into selfaward with
 * PVPPlayerAwardHelper.Merge.
 */
using System;
using System.Collections.Generic;

namespace game_common.net_msg
{
    public class MsgResponsePVPEndInfoHelper
    {
        public static void Copy(MsgResponsePVPEndInfo dest, MsgResponsePVPEndInfo src)
        {
            dest.win = src.win;
            // dest.playerlist must already exist; it is cleared and reused rather than replaced,
            // and each entry is a fresh object filled by PvPTeamerScoreDataHelper.Copy.
            dest.playerlist.Clear();
            global::System.Collections.Generic.List<PvPTeamerScoreData> playerlist = src.playerlist;
            foreach (PvPTeamerScoreData current in playerlist)
            {
                PvPTeamerScoreData pvPTeamerScoreData = new PvPTeamerScoreData();
                PvPTeamerScoreDataHelper.Copy(pvPTeamerScoreData, current);
                dest.playerlist.Add(pvPTeamerScoreData);
            }
            dest.bluescore = src.bluescore;
            dest.redscore = src.redscore;
            // A null src.selfaward nulls dest's and returns early; this is the last step, so
            // nothing else is skipped.
            if (src.selfaward == null)
            {
                dest.selfaward = null;
                return;
            }
            if (dest.selfaward == null)
            {
                dest.selfaward = new PVPPlayerAward();
            }
            PVPPlayerAwardHelper.Copy(dest.selfaward, src.selfaward);
        }

        public static void Merge(MsgResponsePVPEndInfo dest, MsgResponsePVPEndInfo src)
        {
            if (src.win != global::System.UInt32.MinValue)
            {
                dest.win = src.win;
            }
            // Merge does not combine lists: dest.playerlist becomes copies of src's entries, and
            // an empty src list empties dest.
            dest.playerlist.Clear();
            global::System.Collections.Generic.List<PvPTeamerScoreData> playerlist = src.playerlist;
            foreach (PvPTeamerScoreData current in playerlist)
            {
                PvPTeamerScoreData pvPTeamerScoreData = new PvPTeamerScoreData();
                PvPTeamerScoreDataHelper.Copy(pvPTeamerScoreData, current);
                dest.playerlist.Add(pvPTeamerScoreData);
            }
            if (src.bluescore != 0)
            {
                dest.bluescore = src.bluescore;
            }
            if (src.redscore != 0)
            {
                dest.redscore = src.redscore;
            }
            // An existing dest.selfaward is merged into in place; a new PVPPlayerAward is created
            // only when dest has none.
            if (src.selfaward != null)
            {
                if (dest.selfaward == null)
                {
                    dest.selfaward = new PVPPlayerAward();
                }
                PVPPlayerAwardHelper.Merge(dest.selfaward, src.selfaward);
            }
        }
    }
}
