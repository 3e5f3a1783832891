/*
 * Copy assigns uid from src unconditionally. Merge assigns it only when src.uid is non-empty, so
 * an empty uid never clears dest.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgRequestCancelLikeMomentsHelper
	{
		public static void Copy(MsgRequestCancelLikeMoments dest, MsgRequestCancelLikeMoments src)
		{
			dest.uid = src.uid;
		}	

		public static void Merge(MsgRequestCancelLikeMoments dest, MsgRequestCancelLikeMoments src)
		{
			if(src.uid != "")
				dest.uid = src.uid;
		}	

	}
}
