/*
 * Transfers big_type_itemId and the items list between SBigTypeItemInfo records, cloning each list
 * entry for MsgRequestHandInItemHelper. The items list is cleared and refilled with fresh
 * SDropItemInfo copies from SDropItemInfoHelper.Copy, so dest owns its item objects.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class SBigTypeItemInfoHelper
    {
        public static void Copy(SBigTypeItemInfo dest, SBigTypeItemInfo src)
        { 
            dest.big_type_itemId = src.big_type_itemId;
            dest.items.Clear();
            foreach(var temp in src.items)
            {
                SDropItemInfo temp_dest  = new SDropItemInfo();
                SDropItemInfoHelper.Copy(temp_dest,temp);
                dest.items.Add(temp_dest);
            }
        }

        public static void Merge(SBigTypeItemInfo dest, SBigTypeItemInfo src)
        { 
            if(src.big_type_itemId != default(uint))
            {
                dest.big_type_itemId = src.big_type_itemId;
            }
            // As in Copy, Merge replaces items wholesale; only big_type_itemId is guarded against
            // zero.
            dest.items.Clear();
            foreach(var temp in src.items)
            {
                SDropItemInfo temp_dest  = new SDropItemInfo();
                SDropItemInfoHelper.Copy(temp_dest,temp);
                dest.items.Add(temp_dest);
            }
        }
    }
}
