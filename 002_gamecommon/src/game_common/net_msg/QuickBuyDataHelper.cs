/*
 * Copies all five QuickBuyData fields from src to dest, or merges them, taking only the fields
 * whose src value is non-zero.
 */
namespace game_common.net_msg {
	public class QuickBuyDataHelper {
		public static void Copy(QuickBuyData dest, QuickBuyData src) {
			dest.item_id = src.item_id;
			dest.money_type = src.money_type;
			dest.price = src.price;
			dest.buy_type = src.buy_type;
			dest.has_find = src.has_find;
		}

		/// <summary>
		/// Example: dest price 50 with src price 0 and item_id 7 gives dest item_id 7, with price
		/// still 50.
		/// </summary>
		public static void Merge(QuickBuyData dest, QuickBuyData src) {
			if (src.item_id != 0) {
				dest.item_id = src.item_id;
			}
			if (src.money_type != 0) {
				dest.money_type = src.money_type;
			}
			if (src.price != 0) {
				dest.price = src.price;
			}
			if (src.buy_type != 0) {
				dest.buy_type = src.buy_type;
			}
			if (src.has_find != 0) {
				dest.has_find = src.has_find;
			}
		}
	}
}
