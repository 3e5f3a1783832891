/*
 * Copies or merges one MarriageSeekingSingleData, including a deep copy of its player_list of
 * VisitedPlayerData entries. Copy overwrites every field. Merge skips scalar fields that are zero
 * or empty in src, but always rebuilds player_list from src.
 */
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    public partial class MarriageSeekingSingleDataHelper
    {
        public static void Copy(MarriageSeekingSingleData dest, MarriageSeekingSingleData src)
        {
            dest.player_id = src.player_id;
            dest.declaration = src.declaration;
            dest.player_list.Clear();
            foreach (var v in src.player_list)
            {
                var vDest = new VisitedPlayerData();
                VisitedPlayerDataHelper.Copy(vDest, v);
                dest.player_list.Add(vDest);
            }
            dest.end_time = src.end_time;
        }

        public static void Merge(MarriageSeekingSingleData dest, MarriageSeekingSingleData src)
        {
            if (src.player_id != default(int))
            {
                dest.player_id = src.player_id;
            }
            if (src.declaration != @"")
            {
                dest.declaration = src.declaration;
            }
            // Unlike the scalar fields, the list is replaced even when src's list is empty, and
            // its entries are copied with VisitedPlayerDataHelper.Copy rather than merged.
            dest.player_list.Clear();
            foreach (var v in src.player_list)
            {
                var vDest = new VisitedPlayerData();
                VisitedPlayerDataHelper.Copy(vDest, v);
                dest.player_list.Add(vDest);
            }
            if (src.end_time != default(uint))
            {
                dest.end_time = src.end_time;
            }
        }
    }
}
