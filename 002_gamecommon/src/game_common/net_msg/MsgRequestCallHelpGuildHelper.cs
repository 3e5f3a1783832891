/*
 * Copy assigns boatitemid and grid from src. Merge assigns each only when non-zero, so a zero in
 * src keeps dest's current value.
 */
using UnityEngine;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	public class MsgRequestCallHelpGuildHelper
	{
		public static void Copy(MsgRequestCallHelpGuild dest, MsgRequestCallHelpGuild src)
		{
			dest.boatitemid = src.boatitemid;
			dest.grid = src.grid;

		}
		public static void Merge(MsgRequestCallHelpGuild dest, MsgRequestCallHelpGuild src)
		{
			if (src.boatitemid != 0)
				dest.boatitemid = src.boatitemid;
			if (src.grid != 0)
				dest.grid = src.grid;

		}
	}
}
