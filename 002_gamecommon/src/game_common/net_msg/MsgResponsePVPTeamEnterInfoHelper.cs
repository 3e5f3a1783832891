/*
 * Copies a team-entry message made of two lists, bluelist and redlist, of PvPTeamerData. Copy and
 * Merge do the same work: each dest list is cleared and refilled, in src order, with new objects
 * filled by PvPTeamerDataHelper.Copy, so later edits to dest entries do not reach src.
 */
using System.Collections.Generic;

namespace game_common.net_msg
{
    public class MsgResponsePVPTeamEnterInfoHelper
    {
        public static void Copy(MsgResponsePVPTeamEnterInfo dest, MsgResponsePVPTeamEnterInfo src)
        {
            // Both dest lists must be non-null; they are reused, so any other holder of these list
            // references sees the new contents.
            dest.bluelist.Clear();
            global::System.Collections.Generic.List<PvPTeamerData> bluelist = src.bluelist;
            foreach (PvPTeamerData current in bluelist)
            {
                PvPTeamerData pvPTeamerData = new PvPTeamerData();
                PvPTeamerDataHelper.Copy(pvPTeamerData, current);
                dest.bluelist.Add(pvPTeamerData);
            }
            dest.redlist.Clear();
            global::System.Collections.Generic.List<PvPTeamerData> redlist = src.redlist;
            foreach (PvPTeamerData current2 in redlist)
            {
                PvPTeamerData pvPTeamerData2 = new PvPTeamerData();
                PvPTeamerDataHelper.Copy(pvPTeamerData2, current2);
                dest.redlist.Add(pvPTeamerData2);
            }
        }

        public static void Merge(MsgResponsePVPTeamEnterInfo dest, MsgResponsePVPTeamEnterInfo src)
        {
            // Entries are built with the element Copy, not PvPTeamerDataHelper.Merge, so each new
            // entry matches its src entry field for field, nulls included.
            dest.bluelist.Clear();
            global::System.Collections.Generic.List<PvPTeamerData> bluelist = src.bluelist;
            foreach (PvPTeamerData current in bluelist)
            {
                PvPTeamerData pvPTeamerData = new PvPTeamerData();
                PvPTeamerDataHelper.Copy(pvPTeamerData, current);
                dest.bluelist.Add(pvPTeamerData);
            }
            dest.redlist.Clear();
            global::System.Collections.Generic.List<PvPTeamerData> redlist = src.redlist;
            foreach (PvPTeamerData current2 in redlist)
            {
                PvPTeamerData pvPTeamerData2 = new PvPTeamerData();
                PvPTeamerDataHelper.Copy(pvPTeamerData2, current2);
                dest.redlist.Add(pvPTeamerData2);
            }
        }
    }
}
