
/*
 * Copy always takes src's result. Merge keeps dest's result whenever src's is zero and takes src's
 * otherwise.
 */
namespace game_common.net_msg
{
    public class MsgResponseInlayStoneHelper
    {
        public static void Copy(MsgResponseInlayStone dest, MsgResponseInlayStone src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseInlayStone dest, MsgResponseInlayStone src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }
}
