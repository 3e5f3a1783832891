/*
 * Copy transfers beobserverid and observerid from src to dest unconditionally; Merge transfers
 * each id only when it is nonzero, so src can update one id while dest keeps the other.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgServerObserverHelper
    {
        public static void Copy(MsgServerObserver dest, MsgServerObserver src)
        {
            dest.beobserverid = src.beobserverid;
            dest.observerid = src.observerid;
        }

        public static void Merge(MsgServerObserver dest, MsgServerObserver src)
        {
            if (src.beobserverid != 0)
                dest.beobserverid = src.beobserverid;
            if (src.observerid != 0)
                dest.observerid = src.observerid;
        }
    };
};
