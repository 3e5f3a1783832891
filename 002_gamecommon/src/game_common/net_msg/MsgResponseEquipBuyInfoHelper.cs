/*
 * Rebuilds dest's buy_item_list from src's QuickBuyData entries, each a new object filled by
 * QuickBuyDataHelper.Copy. With no scalar fields, Copy and Merge do exactly the same thing.
 */
using System.Collections.Generic;

namespace game_common.net_msg
{
    public class MsgResponseEquipBuyInfoHelper
    {
        public static void Copy(MsgResponseEquipBuyInfo dest, MsgResponseEquipBuyInfo src)
        {
            dest.buy_item_list.Clear();
            List<QuickBuyData> allSrc = src.buy_item_list;
            foreach (QuickBuyData selfSrc in allSrc)
            {
                QuickBuyData selfDest = new QuickBuyData();
                QuickBuyDataHelper.Copy(selfDest, selfSrc);
                dest.buy_item_list.Add(selfDest);
            }
        }

        public static void Merge(MsgResponseEquipBuyInfo dest, MsgResponseEquipBuyInfo src)
        {
            // Merge also replaces instead of combining, so an empty src list leaves dest with no
            // entries.
            dest.buy_item_list.Clear();
            List<QuickBuyData> allSrc = src.buy_item_list;
            foreach (QuickBuyData selfSrc in allSrc)
            {
                QuickBuyData selfDest = new QuickBuyData();
                QuickBuyDataHelper.Copy(selfDest, selfSrc);
                dest.buy_item_list.Add(selfDest);
            }
        }
    }
}
