
/*
 * Copies or merges the result and suit_id of an add-suit response. Merge overwrites each only when
 * src's is nonzero, so a zero result never replaces dest's.
 */
namespace game_common.net_msg
{
    public class MsgResponseAddSuitHelper
    {
        public static void Copy(MsgResponseAddSuit dest, MsgResponseAddSuit src)
        {
            dest.result = src.result;
            dest.suit_id = src.suit_id;
        }

        public static void Merge(MsgResponseAddSuit dest, MsgResponseAddSuit src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }

            if (src.suit_id != 0)
            {
                dest.suit_id = src.suit_id;
            }
        }
    }
}
