/*
 * Copy overwrites uid. Merge copies it only when src.uid is non-empty and keeps dest's value
 * otherwise.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgRequestLikeMomentsHelper
	{
		public static void Copy(MsgRequestLikeMoments dest, MsgRequestLikeMoments src)
		{
			dest.uid = src.uid;
		}	

		public static void Merge(MsgRequestLikeMoments dest, MsgRequestLikeMoments src)
		{
			if(src.uid != "")
				dest.uid = src.uid;
		}	

	}
}
