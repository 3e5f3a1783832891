/*
 * Copies or merges src_item_pos between two MsgRequestDress messages. Dest's own ItemPos is
 * reused, or a new one is created, so dest does not take src's reference.
 */
namespace game_common.net_msg {
	public class MsgRequestDressHelper {
		public static void Copy(MsgRequestDress dest, MsgRequestDress src) {
			if (src.src_item_pos == null) {
				dest.src_item_pos = null;
			} else {
				if (dest.src_item_pos == null) {
					dest.src_item_pos = new ItemPos();
				}
				ItemPosHelper.Copy(dest.src_item_pos, src.src_item_pos);
			}
		}

		/// <summary>
		/// Unlike Copy, which nulls dest when src has no position, Merge leaves dest untouched in
		/// that case.
		/// </summary>
		public static void Merge(MsgRequestDress dest, MsgRequestDress src) {
			if (src.src_item_pos != null) {
				if (dest.src_item_pos == null) {
					dest.src_item_pos = new ItemPos();
				}
				ItemPosHelper.Merge(dest.src_item_pos, src.src_item_pos);
			}
		}
	}
}
