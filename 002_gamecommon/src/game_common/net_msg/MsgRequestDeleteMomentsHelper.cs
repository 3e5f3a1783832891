/*
 * Copy overwrites uid. Merge copies uid only when src.uid is non-empty and keeps dest's value
 * otherwise.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgRequestDeleteMomentsHelper
	{
		public static void Copy(MsgRequestDeleteMoments dest, MsgRequestDeleteMoments src)
		{
			dest.uid = src.uid;
		}	

		public static void Merge(MsgRequestDeleteMoments dest, MsgRequestDeleteMoments src)
		{
			if(src.uid != "")
				dest.uid = src.uid;
		}	

	}
}
