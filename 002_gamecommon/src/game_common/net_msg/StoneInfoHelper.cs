/*
 * Copies or merges the four int fields of a StoneInfo. Merge skips zeros, so a src with only level
 * 4 set changes dest.level and nothing else.
 */
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
public class StoneInfoHelper
{
	public static void Copy (StoneInfo dest, StoneInfo src) {
		dest.hole_index = src.hole_index;
		dest.item_id = src.item_id;
		dest.op_num = src.op_num;
		dest.level = src.level;
	}

	public static void Merge (StoneInfo dest, StoneInfo src) {
		if (src.hole_index != 0) {
			dest.hole_index = src.hole_index;
		}
		if (src.item_id != 0) {
			dest.item_id = src.item_id;
		}
		if (src.op_num != 0) {
			dest.op_num = src.op_num;
		}
		if (src.level != 0) {
			dest.level = src.level;
		}
	}
}
}
