/*
 * Copies or merges an equip-compose request's compose_id and cost_equip_list. Merge treats a zero
 * compose_id as absent but still replaces the whole list.
 */
using System.Collections.Generic;

namespace game_common.net_msg
{
    public class MsgRequestEquipComposeHelper
    {
        public static void Copy(MsgRequestEquipCompose dest, MsgRequestEquipCompose src)
        {
            dest.compose_id = src.compose_id;
            // Clearing first makes dest's list equal src's instead of appending to it. Each
            // element is a new ItemPos, so the two lists share no entries.
            dest.cost_equip_list.Clear();
            List<ItemPos> allSrc = src.cost_equip_list;
            foreach (ItemPos selfSrc in allSrc)
            {
                ItemPos selfDest = new ItemPos();
                ItemPosHelper.Copy(selfDest, selfSrc);
                dest.cost_equip_list.Add(selfDest);
            }
        }

        public static void Merge(MsgRequestEquipCompose dest, MsgRequestEquipCompose src)
        {
            if (src.compose_id != 0)
            {
                dest.compose_id = src.compose_id;
            }

            // An empty src list therefore empties dest. Elements are filled with Copy, not Merge.
            dest.cost_equip_list.Clear();
            List<ItemPos> allSrc = src.cost_equip_list;
            foreach (ItemPos selfSrc in allSrc)
            {
                ItemPos selfDest = new ItemPos();
                ItemPosHelper.Copy(selfDest, selfSrc);
                dest.cost_equip_list.Add(selfDest);
            }
        }
    }
}
