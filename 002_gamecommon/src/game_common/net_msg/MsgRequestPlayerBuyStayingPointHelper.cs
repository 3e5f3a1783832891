/*
 * Copy assigns type from src to dest outright; Merge assigns it only when src.type is nonzero, so
 * zero acts as not set and leaves dest alone.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestPlayerBuyStayingPointHelper
    {
        public static void Copy(MsgRequestPlayerBuyStayingPoint dest, MsgRequestPlayerBuyStayingPoint src)
        {
            dest.type = src.type;
        }

        public static void Merge(MsgRequestPlayerBuyStayingPoint dest, MsgRequestPlayerBuyStayingPoint src)
        {
            if (src.type != 0)
                dest.type = src.type;
        }
    };
};
