/*
 * Copy overwrites player_id and num. Merge takes each only when it is non-zero, so src (0, 4) over
 * dest (5, 1) gives (5, 4).
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgResponseNoticeMomentsUpdateHelper
	{
		public static void Copy(MsgResponseNoticeMomentsUpdate dest, MsgResponseNoticeMomentsUpdate src)
		{
			dest.player_id = src.player_id;
			dest.num = src.num;
		}	

		public static void Merge(MsgResponseNoticeMomentsUpdate dest, MsgResponseNoticeMomentsUpdate src)
		{
			if(src.player_id != 0)
				dest.player_id = src.player_id;
			if(src.num != 0)
				dest.num = src.num;
		}	

	}
}
