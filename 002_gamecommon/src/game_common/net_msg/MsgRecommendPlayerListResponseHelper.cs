/*
 * Copies or merges a MsgRecommendPlayerListResponse: result and a deep copy of player_list built
 * with RecommendPlayerDataHelper.Copy.
 */
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    public partial class MsgRecommendPlayerListResponseHelper
    {
        public static void Copy(MsgRecommendPlayerListResponse dest, MsgRecommendPlayerListResponse src)
        {
            dest.result = src.result;
            dest.player_list.Clear();
            foreach (var v in src.player_list)
            {
                var vDest = new RecommendPlayerData();
                RecommendPlayerDataHelper.Copy(vDest, v);
                dest.player_list.Add(vDest);
            }
        }

        public static void Merge(MsgRecommendPlayerListResponse dest, MsgRecommendPlayerListResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
            // Merge ignores a zero result but still clears and rebuilds player_list, so src's list
            // always replaces dest's, even when it is empty.
            dest.player_list.Clear();
            foreach (var v in src.player_list)
            {
                var vDest = new RecommendPlayerData();
                RecommendPlayerDataHelper.Copy(vDest, v);
                dest.player_list.Add(vDest);
            }
        }
    }
}
