/*
 * Copy assigns result, while Merge assigns it only when the source result is nonzero, so 0 never
 * overwrites dest.
 */
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
public class MsgResponseEquipChangeSexHelper
{
	public static void Copy (MsgResponseEquipChangeSex dest, MsgResponseEquipChangeSex src) {
		dest.result = src.result;
	}

	public static void Merge (MsgResponseEquipChangeSex dest, MsgResponseEquipChangeSex src) {
		if (src.result != 0) {
			dest.result = src.result;
		}
	}
}
}
