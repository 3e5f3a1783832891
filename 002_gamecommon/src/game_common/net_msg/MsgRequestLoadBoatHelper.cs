/*
 * Copies or merges a load-boat request. dest.loadlist is rebuilt from new LoadItemData objects, so
 * dest shares no list entries with src.
 */
using UnityEngine;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	public class MsgRequestLoadBoatHelper
	{
		public static void Copy(MsgRequestLoadBoat dest, MsgRequestLoadBoat src)
		{
			dest.playerid = src.playerid;
			dest.loadlist.Clear();
			foreach (var item in src.loadlist)
			{
				LoadItemData tempItem = new LoadItemData();
				LoadItemDataHelper.Copy(tempItem, item);
				dest.loadlist.Add(tempItem);
			}

		}
		/// <summary>
		/// Differs from Copy only for playerid. The list is always replaced, and its items are
		/// copied rather than merged.
		/// </summary>
		public static void Merge(MsgRequestLoadBoat dest, MsgRequestLoadBoat src)
		{
			if (src.playerid != 0)
				dest.playerid = src.playerid;
			dest.loadlist.Clear();
			foreach (var item in src.loadlist)
			{
				LoadItemData tempItem = new LoadItemData();
				LoadItemDataHelper.Copy(tempItem, item);
				dest.loadlist.Add(tempItem);
			}

		}
	}
}
