/*
 * Copy assigns both strings, while Merge keeps dest's string wherever src's is empty, matching the
 * way Write treats the empty string as absent.
 */
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
public class MsgClientErrorInfoHelper
{
	public static void Copy (MsgClientErrorInfo dest, MsgClientErrorInfo src) {
		dest.error_des = src.error_des;
		dest.error_info = src.error_info;
	}

	public static void Merge (MsgClientErrorInfo dest, MsgClientErrorInfo src) {
		if (src.error_des != "") {
			dest.error_des = src.error_des;
		}
		if (src.error_info != "") {
			dest.error_info = src.error_info;
		}
	}
}
}
