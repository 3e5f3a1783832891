/*
 * Copy assigns boatitemid, grid and playerid from src to dest. Merge assigns each only when src's
 * value is non-zero, so for example src.grid 0 keeps dest.grid as it was.
 */
using UnityEngine;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	public class MsgRequestCallHelpFriendHelper
	{
		public static void Copy(MsgRequestCallHelpFriend dest, MsgRequestCallHelpFriend src)
		{
			dest.boatitemid = src.boatitemid;
			dest.grid = src.grid;
			dest.playerid = src.playerid;

		}
		public static void Merge(MsgRequestCallHelpFriend dest, MsgRequestCallHelpFriend src)
		{
			if (src.boatitemid != 0)
				dest.boatitemid = src.boatitemid;
			if (src.grid != 0)
				dest.grid = src.grid;
			if (src.playerid != 0)
				dest.playerid = src.playerid;

		}
	}
}
