
/*
 * Copy always takes src's result. Merge takes it only when nonzero, so merging a src with result 0
 * leaves dest's result unchanged.
 */
namespace game_common.net_msg
{
    public class MsgResponseBuyExpireTimeItemHelper
    {
        public static void Copy(MsgResponseBuyExpireTimeItem dest, MsgResponseBuyExpireTimeItem src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseBuyExpireTimeItem dest, MsgResponseBuyExpireTimeItem src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }
}
