/*
 * Copies or merges an upgrade-stone request with hole_index, equip_grid, a cost_item_list of
 * ItemPos and a buy_item_list of QuickBuyItem. Copy makes dest match src. Merge skips zero values
 * but rebuilds both lists from src each time.
 */
using System.Collections.Generic;

namespace game_common.net_msg
{
    public class MsgRequestUpgradeStoneHelper
    {
        public static void Copy(MsgRequestUpgradeStone dest, MsgRequestUpgradeStone src)
        {
            dest.hole_index = src.hole_index;
            dest.equip_grid = src.equip_grid;
            // Clearing first stops repeated calls from appending. Each element is a new ItemPos
            // filled by ItemPosHelper.Copy, so dest holds none of src's instances.
            dest.cost_item_list.Clear();
            List<ItemPos> allSrc = src.cost_item_list;
            foreach (ItemPos selfSrc in allSrc)
            {
                ItemPos selfDest = new ItemPos();
                ItemPosHelper.Copy(selfDest, selfSrc);
                dest.cost_item_list.Add(selfDest);
            }

            // Buy entries follow the same pattern through QuickBuyItemHelper.Copy, so a src with 3
            // buy entries leaves dest with exactly 3.
            dest.buy_item_list.Clear();
            List<QuickBuyItem> allSrc1 = src.buy_item_list;
            foreach (QuickBuyItem selfSrc in allSrc1)
            {
                QuickBuyItem selfDest = new QuickBuyItem();
                QuickBuyItemHelper.Copy(selfDest, selfSrc);
                dest.buy_item_list.Add(selfDest);
            }
        }

        public static void Merge(MsgRequestUpgradeStone dest, MsgRequestUpgradeStone src)
        {
            if (src.hole_index != 0)
            {
                dest.hole_index = src.hole_index;
            }

            if (src.equip_grid != 0)
            {
                dest.equip_grid = src.equip_grid;
            }

            // Merge does not combine lists: dest's old cost items are discarded and only src's
            // remain, even when src has none.
            dest.cost_item_list.Clear();
            List<ItemPos> allSrc = src.cost_item_list;
            foreach (ItemPos selfSrc in allSrc)
            {
                ItemPos selfDest = new ItemPos();
                ItemPosHelper.Copy(selfDest, selfSrc);
                dest.cost_item_list.Add(selfDest);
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
    }
}
