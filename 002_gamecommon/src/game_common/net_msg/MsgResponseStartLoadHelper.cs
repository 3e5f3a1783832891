/*
 * Copy takes both result and reason from src. Merge takes each only when it is non-zero, leaving
 * dest's value for zeros.
 */
using UnityEngine;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	public class MsgResponseStartLoadHelper
	{
		public static void Copy(MsgResponseStartLoad dest, MsgResponseStartLoad src)
		{
			dest.result = src.result;
			dest.reason = src.reason;

		}
		public static void Merge(MsgResponseStartLoad dest, MsgResponseStartLoad src)
		{
			if (src.result != 0)
				dest.result = src.result;
			if (src.reason != 0)
				dest.reason = src.reason;

		}
	}
}
