/*
 * Copies or merges player_id and name of a VisitedPlayerData. Merge keeps dest's id when src's id
 * is 0, and keeps dest's name when src's name is the empty string.
 */
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    public partial class VisitedPlayerDataHelper
    {
        public static void Copy(VisitedPlayerData dest, VisitedPlayerData src)
        {
            dest.player_id = src.player_id;
            dest.name = src.name;
        }

        public static void Merge(VisitedPlayerData dest, VisitedPlayerData src)
        {
            if (src.player_id != default(int))
            {
                dest.player_id = src.player_id;
            }
            if (src.name != @"")
            {
                dest.name = src.name;
            }
        }
    }
}
