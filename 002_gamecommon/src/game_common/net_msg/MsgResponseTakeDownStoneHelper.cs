
/*
 * Copy always takes src's result. Merge takes it only when nonzero, so it never resets dest's
 * result to zero.
 */
namespace game_common.net_msg
{
    public class MsgResponseTakeDownStoneHelper
    {
        public static void Copy(MsgResponseTakeDownStone dest, MsgResponseTakeDownStone src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseTakeDownStone dest, MsgResponseTakeDownStone src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }
}
