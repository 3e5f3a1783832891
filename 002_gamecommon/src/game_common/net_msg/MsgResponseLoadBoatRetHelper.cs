/*
 * Copy assigns playerid, result and reason from src. Merge assigns each only when it is non-zero
 * in src, keeping dest's value wherever src holds zero.
 */
using UnityEngine;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	public class MsgResponseLoadBoatRetHelper
	{
		public static void Copy(MsgResponseLoadBoatRet dest, MsgResponseLoadBoatRet src)
		{
			dest.playerid = src.playerid;
			dest.result = src.result;
			dest.reason = src.reason;

		}
		public static void Merge(MsgResponseLoadBoatRet dest, MsgResponseLoadBoatRet src)
		{
			if (src.playerid != 0)
				dest.playerid = src.playerid;
			if (src.result != 0)
				dest.result = src.result;
			if (src.reason != 0)
				dest.reason = src.reason;

		}
	}
}
