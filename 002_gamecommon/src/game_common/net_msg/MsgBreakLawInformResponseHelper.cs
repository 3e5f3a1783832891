/*
 * Copy sets result unconditionally. Merge sets it only when src's result is non-zero, so a zero in
 * src never clears dest.
 */
using UnityEngine;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	public class MsgBreakLawInformResponseHelper
	{
		public static void Copy(MsgBreakLawInformResponse dest, MsgBreakLawInformResponse src)
		{
			dest.result = src.result;

		}
		public static void Merge(MsgBreakLawInformResponse dest, MsgBreakLawInformResponse src)
		{
			if (src.result != 0)
				dest.result = src.result;

		}
	}
}
