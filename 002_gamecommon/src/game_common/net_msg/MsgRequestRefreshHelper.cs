/*
 * Copies or merges a refresh request: equip_grid, the int list lock_index_list and
 * lock_reduce_type. Merge treats zero in either scalar as absent but always replaces the list with
 * src's.
 */
using System.Collections.Generic;

namespace game_common.net_msg
{
    public class MsgRequestRefreshHelper
    {
        public static void Copy(MsgRequestRefresh dest, MsgRequestRefresh src)
        {
            dest.equip_grid = src.equip_grid;
            // The ints are added one by one into dest's own list, so dest does not share src's
            // List. For example, src [1, 3] over dest [2] gives dest [1, 3].
            dest.lock_index_list.Clear();
            List<int> allSrc = src.lock_index_list;
            foreach (int v in allSrc)
            {
                dest.lock_index_list.Add(v);
            }
            dest.lock_reduce_type = src.lock_reduce_type;
        }

        public static void Merge(MsgRequestRefresh dest, MsgRequestRefresh src)
        {
            if (src.equip_grid != 0)
            {
                dest.equip_grid = src.equip_grid;
            }

            dest.lock_index_list.Clear();
            List<int> allSrc = src.lock_index_list;
            foreach (int v in allSrc)
            {
                dest.lock_index_list.Add(v);
            }

            if (src.lock_reduce_type != 0)
            {
                dest.lock_reduce_type = src.lock_reduce_type;
            }
        }
    }
}
