/*
 * Copy always sets dest.days from src, while Merge takes src.days only when it is nonzero, so a
 * zero never overwrites dest.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgNoticeOpenServerDaysHelper
    {
        public static void Copy(MsgNoticeOpenServerDays dest, MsgNoticeOpenServerDays src)
        {
            dest.days = src.days;
        }

        public static void Merge(MsgNoticeOpenServerDays dest, MsgNoticeOpenServerDays src)
        {
            if (src.days != 0)
                dest.days = src.days;
        }
    };
};
