/*
 * Copy overwrites player_id. Merge copies it only when it is non-zero, so a src.player_id of 0
 * leaves dest's id in place.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgRequestMomentsPlayerReceiveGiftHelper
	{
		public static void Copy(MsgRequestMomentsPlayerReceiveGift dest, MsgRequestMomentsPlayerReceiveGift src)
		{
			dest.player_id = src.player_id;
		}	

		public static void Merge(MsgRequestMomentsPlayerReceiveGift dest, MsgRequestMomentsPlayerReceiveGift src)
		{
			if(src.player_id != 0)
				dest.player_id = src.player_id;
		}	

	}
}
