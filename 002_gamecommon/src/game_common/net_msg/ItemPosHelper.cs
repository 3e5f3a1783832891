/*
 * Copies or merges the three position fields of one ItemPos into another: Copy overwrites all
 * three, while Merge takes only the source fields that are non-zero.
 */
namespace game_common.net_msg {
	public class ItemPosHelper {
		public static void Copy(ItemPos dest, ItemPos src) {
			dest.bag_type = src.bag_type;
			dest.bag_index = src.bag_index;
			dest.item_num = src.item_num;
		}

		/// <summary>
		/// Example: dest bag_index 4 and src bag_index 0 leave dest at 4, because a zero in src
		/// never overwrites dest.
		/// </summary>
		public static void Merge(ItemPos dest, ItemPos src) {
			if (src.bag_type != 0) {
				dest.bag_type = src.bag_type;
			}
			if (src.bag_index != 0) {
				dest.bag_index = src.bag_index;
			}
			if (src.item_num != 0) {
				dest.item_num = src.item_num;
			}
		}
	}
}
