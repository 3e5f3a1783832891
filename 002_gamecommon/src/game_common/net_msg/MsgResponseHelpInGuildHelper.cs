/*
 * Copy takes result and reason from src unconditionally. Merge takes each only when src's value is
 * non-zero, leaving dest unchanged for zeros.
 */
using UnityEngine;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	public class MsgResponseHelpInGuildHelper
	{
		public static void Copy(MsgResponseHelpInGuild dest, MsgResponseHelpInGuild src)
		{
			dest.result = src.result;
			dest.reason = src.reason;

		}
		public static void Merge(MsgResponseHelpInGuild dest, MsgResponseHelpInGuild src)
		{
			if (src.result != 0)
				dest.result = src.result;
			if (src.reason != 0)
				dest.reason = src.reason;

		}
	}
}
