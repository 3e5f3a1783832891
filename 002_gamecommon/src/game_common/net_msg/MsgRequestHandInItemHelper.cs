/*
 * Deep-copies big_type_items_list between MsgRequestHandInItem objects. The dest list is cleared
 * and every source SBigTypeItemInfo is cloned through SBigTypeItemInfoHelper.Copy, which also
 * clones its nested items, so no entry is shared with src.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestHandInItemHelper
    {
        public static void Copy(MsgRequestHandInItem dest, MsgRequestHandInItem src)
        { 
            dest.big_type_items_list.Clear();
            foreach(var temp in src.big_type_items_list)
            {
                SBigTypeItemInfo temp_dest  = new SBigTypeItemInfo();
                SBigTypeItemInfoHelper.Copy(temp_dest,temp);
                dest.big_type_items_list.Add(temp_dest);
            }
        }

        /// <summary>
        /// Merge has the same body as Copy: the whole list is replaced, so an empty src list leaves
        /// dest's list empty.
        /// </summary>
        public static void Merge(MsgRequestHandInItem dest, MsgRequestHandInItem src)
        { 
            dest.big_type_items_list.Clear();
            foreach(var temp in src.big_type_items_list)
            {
                SBigTypeItemInfo temp_dest  = new SBigTypeItemInfo();
                SBigTypeItemInfoHelper.Copy(temp_dest,temp);
                dest.big_type_items_list.Add(temp_dest);
            }
        }
    }
}
