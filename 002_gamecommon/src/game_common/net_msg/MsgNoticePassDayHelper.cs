/*
 * Copy sets dest.playerid from src; Merge does so only for a nonzero src.playerid, so a zero
 * cannot clear dest.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgNoticePassDayHelper
    {
        public static void Copy(MsgNoticePassDay dest, MsgNoticePassDay src)
        {
            dest.playerid = src.playerid;
        }

        public static void Merge(MsgNoticePassDay dest, MsgNoticePassDay src)
        {
            if (src.playerid != 0)
                dest.playerid = src.playerid;
        }
    };
};
