/*
 * Transfers big_type_itemId and hand_in_num between SBigTypeInfo records; this Copy clones each
 * entry of MsgRequestHandInItemByBigType's list. Merge skips any field whose source value is zero.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class SBigTypeInfoHelper
    {
        public static void Copy(SBigTypeInfo dest, SBigTypeInfo src)
        { 
            dest.big_type_itemId = src.big_type_itemId;
            dest.hand_in_num = src.hand_in_num;
        }

        public static void Merge(SBigTypeInfo dest, SBigTypeInfo src)
        { 
            if(src.big_type_itemId != default(uint))
            {
                dest.big_type_itemId = src.big_type_itemId;
            }
            if(src.hand_in_num != default(uint))
            {
                dest.hand_in_num = src.hand_in_num;
            }
        }
    }
}
