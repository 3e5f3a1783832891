/*
 * Copy overwrites player_id. Merge copies it only when it is non-zero, so a zero in src keeps
 * dest's id.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgRequestPlayerMomentsHelper
	{
		public static void Copy(MsgRequestPlayerMoments dest, MsgRequestPlayerMoments src)
		{
			dest.player_id = src.player_id;
		}	

		public static void Merge(MsgRequestPlayerMoments dest, MsgRequestPlayerMoments src)
		{
			if(src.player_id != 0)
				dest.player_id = src.player_id;
		}	

	}
}
