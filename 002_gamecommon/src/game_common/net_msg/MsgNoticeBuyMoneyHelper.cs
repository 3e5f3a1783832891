/*
 * Copy overwrites dest.money_type with src's value; Merge copies it only when it is nonzero, so a
 * zero in src leaves dest unchanged.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgNoticeBuyMoneyHelper
    {
        public static void Copy(MsgNoticeBuyMoney dest, MsgNoticeBuyMoney src)
        {
            dest.money_type = src.money_type;
        }

        public static void Merge(MsgNoticeBuyMoney dest, MsgNoticeBuyMoney src)
        {
            if (src.money_type != 0)
                dest.money_type = src.money_type;
        }
    };
};
