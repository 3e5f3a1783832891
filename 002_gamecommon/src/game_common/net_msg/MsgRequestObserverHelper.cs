/*
 * Copy sets dest.observerid from src; Merge sets it only when src.observerid is nonzero, so a zero
 * id in src never replaces the one in dest.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestObserverHelper
    {
        public static void Copy(MsgRequestObserver dest, MsgRequestObserver src)
        {
            dest.observerid = src.observerid;
        }

        public static void Merge(MsgRequestObserver dest, MsgRequestObserver src)
        {
            if (src.observerid != 0)
                dest.observerid = src.observerid;
        }
    };
};
