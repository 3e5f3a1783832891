/*
 * Copies or merges player_id, name, match_value and declaration of a RecommendPlayerData. Copy
 * overwrites all four fields. Merge overwrites only the values that are nonzero or non-empty in
 * src, so a src match_value of 0 with a dest value of 80 leaves 80.
 */
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    public partial class RecommendPlayerDataHelper
    {
        public static void Copy(RecommendPlayerData dest, RecommendPlayerData src)
        {
            dest.player_id = src.player_id;
            dest.name = src.name;
            dest.match_value = src.match_value;
            dest.declaration = src.declaration;
        }

        public static void Merge(RecommendPlayerData dest, RecommendPlayerData src)
        {
            if (src.player_id != default(int))
            {
                dest.player_id = src.player_id;
            }
            if (src.name != @"")
            {
                dest.name = src.name;
            }
            if (src.match_value != default(uint))
            {
                dest.match_value = src.match_value;
            }
            if (src.declaration != @"")
            {
                dest.declaration = src.declaration;
            }
        }
    }
}
