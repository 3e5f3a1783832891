/*
 * Transfers result, reason and the dropItems list between MsgResponseCollectTreasure objects. Both
 * methods rebuild the list: dest's entries are cleared and each SDropItemInfo in src is cloned
 * through SDropItemInfoHelper.Copy, so dest ends up with its own item objects.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgResponseCollectTreasureHelper
    {
        public static void Copy(MsgResponseCollectTreasure dest, MsgResponseCollectTreasure src)
        { 
            dest.result = src.result;
            dest.dropItems.Clear();
            foreach(var temp in src.dropItems)
            {
                SDropItemInfo temp_dest  = new SDropItemInfo();
                SDropItemInfoHelper.Copy(temp_dest,temp);
                dest.dropItems.Add(temp_dest);
            }
            dest.reason = src.reason;
        }

        public static void Merge(MsgResponseCollectTreasure dest, MsgResponseCollectTreasure src)
        { 
            if(src.result != default(int))
            {
                dest.result = src.result;
            }
            // Unlike result and reason, the list has no skip test in Merge, so an empty src list
            // clears dest.dropItems.
            dest.dropItems.Clear();
            foreach(var temp in src.dropItems)
            {
                SDropItemInfo temp_dest  = new SDropItemInfo();
                SDropItemInfoHelper.Copy(temp_dest,temp);
                dest.dropItems.Add(temp_dest);
            }
            if(src.reason != default(int))
            {
                dest.reason = src.reason;
            }
        }
    }
}
