/*
 * Copy and Merge have empty bodies, so calling either one leaves dest unchanged.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgRequestMomentsUpdateListHelper
	{
		public static void Copy(MsgRequestMomentsUpdateList dest, MsgRequestMomentsUpdateList src)
		{
		}	

		public static void Merge(MsgRequestMomentsUpdateList dest, MsgRequestMomentsUpdateList src)
		{
		}	

	}
}
