/*
 * Copies or merges a MsgRequestEquipBuyInfo. In both methods buy_item_id is rebuilt from src, so
 * an empty src list empties dest's list. Merge alone keeps dest.request_time when src's value is
 * zero.
 */
namespace game_common.net_msg {
	public class MsgRequestEquipBuyInfoHelper {
		public static void Copy(MsgRequestEquipBuyInfo dest, MsgRequestEquipBuyInfo src) {
			dest.request_time = src.request_time;
			dest.buy_item_id.Clear();
			foreach (var item in src.buy_item_id) {
				dest.buy_item_id.Add(item);
			}
		}

		public static void Merge(MsgRequestEquipBuyInfo dest, MsgRequestEquipBuyInfo src) {
			if (src.request_time != 0) {
				dest.request_time = src.request_time;
			}
			dest.buy_item_id.Clear();
			foreach (var item in src.buy_item_id) {
				dest.buy_item_id.Add(item);
			}
		}
	}
}
