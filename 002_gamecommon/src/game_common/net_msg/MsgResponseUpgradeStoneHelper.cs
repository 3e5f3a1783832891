
/*
 * Copies result from src to dest. Merge skips a zero src result, so dest's existing result
 * survives it.
 */
namespace game_common.net_msg
{
    public class MsgResponseUpgradeStoneHelper
    {
        public static void Copy(MsgResponseUpgradeStone dest, MsgResponseUpgradeStone src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseUpgradeStone dest, MsgResponseUpgradeStone src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }
}
