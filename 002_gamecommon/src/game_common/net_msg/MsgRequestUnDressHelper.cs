namespace game_common.net_msg {
	public class MsgRequestUnDressHelper {
		/// <summary>
		/// A null source clears dest's position; otherwise the values go into dest's own object, so
		/// the two never share one instance.
		/// </summary>
		public static void Copy(MsgRequestUnDress dest, MsgRequestUnDress src) {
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
		/// A null source position leaves dest unchanged; otherwise only non-zero fields are merged,
		/// creating dest's object if needed.
		/// </summary>
		public static void Merge(MsgRequestUnDress dest, MsgRequestUnDress src) {
			if (src.src_item_pos != null) {
				if (dest.src_item_pos == null) {
					dest.src_item_pos = new ItemPos();
				}
				ItemPosHelper.Merge(dest.src_item_pos, src.src_item_pos);
			}
		}
	}
}
