/*
 * Copy overwrites dest.result with src.result; Merge overwrites it only for a nonzero src.result,
 * so a zero never replaces an existing result.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgResponseMoneyExchangeHelper
    {
        public static void Copy(MsgResponseMoneyExchange dest, MsgResponseMoneyExchange src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseMoneyExchange dest, MsgResponseMoneyExchange src)
        {
            if (src.result != 0)
                dest.result = src.result;
        }
    };
};
