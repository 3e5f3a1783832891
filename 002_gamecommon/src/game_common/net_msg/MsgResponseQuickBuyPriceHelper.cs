/*
 * Copies or merges a quick-buy price response: player_id plus reduce_list of
 * QuickBuyPriceReduceData, each element recreated through QuickBuyPriceReduceDataHelper.Copy.
 * Merge skips a zero player_id but always replaces the whole list.
 */
using System.Collections.Generic;

namespace game_common.net_msg
{
    public class MsgResponseQuickBuyPriceHelper
    {
        public static void Copy(MsgResponseQuickBuyPrice dest, MsgResponseQuickBuyPrice src)
        {
            dest.player_id = src.player_id;
            // Clearing first makes dest hold exactly src's entries in src's order, none of them
            // shared with src.
            dest.reduce_list.Clear();
            List<QuickBuyPriceReduceData> allSrc = src.reduce_list;
            foreach (QuickBuyPriceReduceData selfSrc in allSrc)
            {
                QuickBuyPriceReduceData selfDest = new QuickBuyPriceReduceData();
                QuickBuyPriceReduceDataHelper.Copy(selfDest, selfSrc);
                dest.reduce_list.Add(selfDest);
            }
        }

        public static void Merge(MsgResponseQuickBuyPrice dest, MsgResponseQuickBuyPrice src)
        {
            if (src.player_id != 0)
            {
                dest.player_id = src.player_id;
            }

            // Elements are copied, not merged, so all of dest's old reduce entries are dropped,
            // even ones for the same item.
            dest.reduce_list.Clear();
            List<QuickBuyPriceReduceData> allSrc = src.reduce_list;
            foreach (QuickBuyPriceReduceData selfSrc in allSrc)
            {
                QuickBuyPriceReduceData selfDest = new QuickBuyPriceReduceData();
                QuickBuyPriceReduceDataHelper.Copy(selfDest, selfSrc);
                dest.reduce_list.Add(selfDest);
            }
        }
    }
}
