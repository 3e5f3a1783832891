/*
 * Copy and Merge both replace dest.param with the source strings. They differ only in that Merge
 * keeps dest.error_code when the source code is 0.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
public class MsgErrorInfoHelper
{
	public static void Copy (MsgErrorInfo dest, MsgErrorInfo src) {
		dest.error_code = src.error_code;
		// An empty src.param leaves dest.param empty.
		dest.param.Clear();
		List<string>.Enumerator srcIter = src.param.GetEnumerator();
		while (srcIter.MoveNext()) {
			dest.param.Add(srcIter.Current);
		}
	}

	public static void Merge (MsgErrorInfo dest, MsgErrorInfo src) {
		if (src.error_code != 0) {
			dest.error_code = src.error_code;
		}
		dest.param.Clear();
		List<string>.Enumerator srcIter = src.param.GetEnumerator();
		while (srcIter.MoveNext()) {
			dest.param.Add(srcIter.Current);
		}
	}
}
}
