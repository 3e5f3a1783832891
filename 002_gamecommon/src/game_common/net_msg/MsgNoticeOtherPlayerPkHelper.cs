/*
 * Copy transfers player_id and player_name from src to dest unconditionally; Merge transfers each
 * one separately, skipping a zero id or an empty name so those fields keep dest's value.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgNoticeOtherPlayerPkHelper
    {
        public static void Copy(MsgNoticeOtherPlayerPk dest, MsgNoticeOtherPlayerPk src)
        {
            dest.player_id = src.player_id;
            dest.player_name = src.player_name;
        }

        public static void Merge(MsgNoticeOtherPlayerPk dest, MsgNoticeOtherPlayerPk src)
        {
            if (src.player_id != 0)
                dest.player_id = src.player_id;
            if (src.player_name != "")
                dest.player_name = src.player_name;
        }
    };
};
