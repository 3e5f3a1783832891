
/*
 * Copies or merges the item_id and price of one price-reduction entry. Merge takes each only when
 * nonzero: for example, src (9, 0) over dest (3, 50) gives (9, 50).
 */
namespace game_common.net_msg
{
    public class QuickBuyPriceReduceDataHelper
    {
        public static void Copy(QuickBuyPriceReduceData dest, QuickBuyPriceReduceData src)
        {
            dest.item_id = src.item_id;
            dest.price = src.price;
        }

        public static void Merge(QuickBuyPriceReduceData dest, QuickBuyPriceReduceData src)
        {
            if (src.item_id != 0)
            {
                dest.item_id = src.item_id;
            }

            if (src.price != 0)
            {
                dest.price = src.price;
            }
        }
    }
}
