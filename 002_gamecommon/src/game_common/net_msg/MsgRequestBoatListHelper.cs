/*
 * Copy assigns playerid and optype from src. Merge assigns each only when it is non-zero, so zeros
 * in src leave dest unchanged.
 */
using UnityEngine;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	public class MsgRequestBoatListHelper
	{
		public static void Copy(MsgRequestBoatList dest, MsgRequestBoatList src)
		{
			dest.playerid = src.playerid;
			dest.optype = src.optype;

		}
		public static void Merge(MsgRequestBoatList dest, MsgRequestBoatList src)
		{
			if (src.playerid != 0)
				dest.playerid = src.playerid;
			if (src.optype != 0)
				dest.optype = src.optype;

		}
	}
}
