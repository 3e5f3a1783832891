/*
 * Copies or merges LoadItemData values from src into dest.
 */
using UnityEngine;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	public class LoadItemDataHelper
	{
		public static void Copy(LoadItemData dest, LoadItemData src)
		{
			dest.boatgrid = src.boatgrid;
			dest.bagindexs.Clear();
			foreach (var item in src.bagindexs)
			{
				dest.bagindexs.Add(item);
			}
			dest.boatitemid = src.boatitemid;

		}
		/// <summary>
		/// Unlike its scalars, Merge always replaces bagindexs with src's list. Zero boatgrid or
		/// boatitemid are skipped, but an empty src list still empties dest's list.
		/// </summary>
		public static void Merge(LoadItemData dest, LoadItemData src)
		{
			if (src.boatgrid != 0)
				dest.boatgrid = src.boatgrid;
			dest.bagindexs.Clear();
			foreach (var item in src.bagindexs)
			{
				dest.bagindexs.Add(item);
			}
			if (src.boatitemid != 0)
				dest.boatitemid = src.boatitemid;

		}
	}
}
