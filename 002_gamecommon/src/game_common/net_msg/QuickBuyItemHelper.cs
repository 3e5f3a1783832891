/*
 * Copies item_id and item_num from src to dest outright, or, in Merge, only those that are
 * non-zero in src.
 */
namespace game_common.net_msg {
	public class QuickBuyItemHelper {
		public static void Copy(QuickBuyItem dest, QuickBuyItem src) {
			dest.item_id = src.item_id;
			dest.item_num = src.item_num;
		}

		public static void Merge(QuickBuyItem dest, QuickBuyItem src) {
			if (src.item_id != 0) {
				dest.item_id = src.item_id;
			}
			if (src.item_num != 0) {
				dest.item_num = src.item_num;
			}
		}
	}
}
