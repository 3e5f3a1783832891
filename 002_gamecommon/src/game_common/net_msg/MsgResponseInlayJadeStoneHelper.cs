
/*
 * Copies result from src to dest. Merge does so only when the value is nonzero, so it never sets
 * dest's result to zero.
 */
namespace game_common.net_msg
{
    public class MsgResponseInlayJadeStoneHelper
    {
        public static void Copy(MsgResponseInlayJadeStone dest, MsgResponseInlayJadeStone src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseInlayJadeStone dest, MsgResponseInlayJadeStone src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }
}
