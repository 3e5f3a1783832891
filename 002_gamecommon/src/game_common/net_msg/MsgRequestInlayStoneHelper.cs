/*
 * Copies or merges an inlay-stone request made of the hole_index and equip_grid values plus two
 * lists, cost_item_pos of ItemPos and buy_item_list of QuickBuyItem. Copy makes dest match src.
 * Merge leaves the two values alone when src's are zero but always rebuilds both lists from src.
 */
using System.Collections.Generic;

namespace game_common.net_msg
{
    public class MsgRequestInlayStoneHelper
    {
        public static void Copy(MsgRequestInlayStone dest, MsgRequestInlayStone src)
        {
            dest.hole_index = src.hole_index;
            dest.equip_grid = src.equip_grid;
            // Clearing and then refilling leaves dest with exactly src's count. Each entry is a
            // new object filled by its helper's Copy, so dest holds none of src's entry instances.
            dest.cost_item_pos.Clear();
            List<ItemPos> allSrc = src.cost_item_pos;
            foreach (ItemPos selfSrc in allSrc)
            {
                ItemPos selfDest = new ItemPos();
                ItemPosHelper.Copy(selfDest, selfSrc);
                dest.cost_item_pos.Add(selfDest);
            }

            dest.buy_item_list.Clear();
            List<QuickBuyItem> allSrc1 = src.buy_item_list;
            foreach (QuickBuyItem selfSrc in allSrc1)
            {
                QuickBuyItem selfDest = new QuickBuyItem();
                QuickBuyItemHelper.Copy(selfDest, selfSrc);
                dest.buy_item_list.Add(selfDest);
            }
        }

        public static void Merge(MsgRequestInlayStone dest, MsgRequestInlayStone src)
        {
            // A hole_index of 0 counts as unset, so Merge can never set dest's hole_index to 0.
            if (src.hole_index != 0)
            {
                dest.hole_index = src.hole_index;
            }

            if (src.equip_grid != 0)
            {
                dest.equip_grid = src.equip_grid;
            }

            dest.cost_item_pos.Clear();
            List<ItemPos> allSrc = src.cost_item_pos;
            foreach (ItemPos selfSrc in allSrc)
            {
                ItemPos selfDest = new ItemPos();
                ItemPosHelper.Copy(selfDest, selfSrc);
                dest.cost_item_pos.Add(selfDest);
            }

            // buy_item_list is replaced too, so an empty src list leaves dest with none.
            dest.buy_item_list.Clear();
            List<QuickBuyItem> allSrc1 = src.buy_item_list;
            foreach (QuickBuyItem selfSrc in allSrc1)
            {
                QuickBuyItem selfDest = new QuickBuyItem();
                QuickBuyItemHelper.Copy(selfDest, selfSrc);
                dest.buy_item_list.Add(selfDest);
            }
        }
    }
}
