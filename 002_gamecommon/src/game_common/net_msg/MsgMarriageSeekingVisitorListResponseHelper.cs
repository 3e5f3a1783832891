/*
 * Copies or merges a MsgMarriageSeekingVisitorListResponse: player_id, result and a deep copy of
 * visitor_list built with VisitedPlayerDataHelper.Copy. Merge skips zero scalars but always
 * replaces visitor_list with copies of src's entries.
 */
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    public partial class MsgMarriageSeekingVisitorListResponseHelper
    {
        public static void Copy(MsgMarriageSeekingVisitorListResponse dest, MsgMarriageSeekingVisitorListResponse src)
        {
            dest.player_id = src.player_id;
            dest.result = src.result;
            dest.visitor_list.Clear();
            foreach (var v in src.visitor_list)
            {
                var vDest = new VisitedPlayerData();
                VisitedPlayerDataHelper.Copy(vDest, v);
                dest.visitor_list.Add(vDest);
            }
        }

        public static void Merge(MsgMarriageSeekingVisitorListResponse dest, MsgMarriageSeekingVisitorListResponse src)
        {
            if (src.player_id != default(int))
            {
                dest.player_id = src.player_id;
            }
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
            // An empty src list therefore empties dest's visitor_list; existing dest entries are
            // discarded, not merged with src's.
            dest.visitor_list.Clear();
            foreach (var v in src.visitor_list)
            {
                var vDest = new VisitedPlayerData();
                VisitedPlayerDataHelper.Copy(vDest, v);
                dest.visitor_list.Add(vDest);
            }
        }
    }
}
