/*
 * Copy and Merge have empty bodies, so calling either one leaves dest unchanged.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgRequestMomentFansListHelper
	{
		public static void Copy(MsgRequestMomentFansList dest, MsgRequestMomentFansList src)
		{
		}	

		public static void Merge(MsgRequestMomentFansList dest, MsgRequestMomentFansList src)
		{
		}	

	}
}
