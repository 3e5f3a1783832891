/*
 * Copies update_type between two auction notice responses: Copy always overwrites it, while Merge
 * takes it only when the source value is non-zero.
 */
using ProtoBuf;
using XLua;
using XLua.LuaDLL;
using UnityEngine;

namespace game_common.net_msg
{
	public class MsgResponseAuctionNoticeUpdateHelper
	{
		public static void Copy(MsgResponseAuctionNoticeUpdate dest, MsgResponseAuctionNoticeUpdate src)
		{
			dest.update_type = src.update_type;
		}

		public static void Merge(MsgResponseAuctionNoticeUpdate dest, MsgResponseAuctionNoticeUpdate src)
		{
			if(src.update_type != 0)
			{
				dest.update_type = src.update_type;
			}
		}
	}
}
