/*
 * Copy always takes src.result, whereas Merge keeps dest.result when src.result is zero.
 */
namespace game_common.net_msg {
	public class MsgResponseUnDressHelper {
		public static void Copy(MsgResponseUnDress dest, MsgResponseUnDress src) {
			dest.result = src.result;
		}

		public static void Merge(MsgResponseUnDress dest, MsgResponseUnDress src) {
			if (src.result != 0) {
				dest.result = src.result;
			}
		}
	}
}
