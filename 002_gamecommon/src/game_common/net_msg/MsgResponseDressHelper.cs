/*
 * Copy always assigns result, while Merge assigns it only when src.result is non-zero.
 */
namespace game_common.net_msg {
	public class MsgResponseDressHelper {
		public static void Copy(MsgResponseDress dest, MsgResponseDress src) {
			dest.result = src.result;
		}

		public static void Merge(MsgResponseDress dest, MsgResponseDress src) {
			if (src.result != 0) {
				dest.result = src.result;
			}
		}
	}
}
