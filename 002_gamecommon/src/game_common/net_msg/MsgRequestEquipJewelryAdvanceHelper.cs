/*
 * Copies or merges a jewelry-advance request made of compose_id, a single src_equip position and
 * two position lists, cost_equip_list and ex_cost_equip_list. Copy makes dest an independent match
 * of src. Merge keeps dest's compose_id and src_equip when src's are zero or null, yet rebuilds
 * both lists from src every time. All ItemPos values go through ItemPosHelper, so dest never takes
 * src's instances.
 */
using System.Collections.Generic;

namespace game_common.net_msg
{
    public class MsgRequestEquipJewelryAdvanceHelper
    {
        public static void Copy(MsgRequestEquipJewelryAdvance dest, MsgRequestEquipJewelryAdvance src)
        {
            dest.compose_id = src.compose_id;
            if (src.src_equip == null)
            {
                dest.src_equip = null;
            }
            else
            {
                // The existing dest.src_equip, if any, is reused and overwritten in place rather
                // than replaced.
                if (dest.src_equip == null)
                {
                    dest.src_equip = new ItemPos();
                }

                ItemPosHelper.Copy(dest.src_equip, src.src_equip);
            }

            dest.cost_equip_list.Clear();
            List<ItemPos> allSrc = src.cost_equip_list;
            foreach (ItemPos selfSrc in allSrc)
            {
                ItemPos selfDest = new ItemPos();
                ItemPosHelper.Copy(selfDest, selfSrc);
                dest.cost_equip_list.Add(selfDest);
            }

            // ex_cost_equip_list is rebuilt independently, so a src with 2 cost entries and 0
            // extra entries leaves dest with exactly 2 and 0.
            dest.ex_cost_equip_list.Clear();
            List<ItemPos> allSrc1 = src.ex_cost_equip_list;
            foreach (ItemPos selfSrc in allSrc1)
            {
                ItemPos selfDest = new ItemPos();
                ItemPosHelper.Copy(selfDest, selfSrc);
                dest.ex_cost_equip_list.Add(selfDest);
            }
        }

        public static void Merge(MsgRequestEquipJewelryAdvance dest, MsgRequestEquipJewelryAdvance src)
        {
            if (src.compose_id != 0)
            {
                dest.compose_id = src.compose_id;
            }

            if (src.src_equip != null)
            {
                if (dest.src_equip == null)
                {
                    dest.src_equip = new ItemPos();
                }

                // Here the position is merged, not copied, so ItemPosHelper.Merge decides which of
                // its fields change.
                ItemPosHelper.Merge(dest.src_equip, src.src_equip);
            }

            dest.cost_equip_list.Clear();
            List<ItemPos> allSrc = src.cost_equip_list;
            foreach (ItemPos selfSrc in allSrc)
            {
                ItemPos selfDest = new ItemPos();
                ItemPosHelper.Copy(selfDest, selfSrc);
                dest.cost_equip_list.Add(selfDest);
            }

            dest.ex_cost_equip_list.Clear();
            List<ItemPos> allSrc1 = src.ex_cost_equip_list;
            foreach (ItemPos selfSrc in allSrc1)
            {
                ItemPos selfDest = new ItemPos();
                ItemPosHelper.Copy(selfDest, selfSrc);
                dest.ex_cost_equip_list.Add(selfDest);
            }
        }
    }
}
