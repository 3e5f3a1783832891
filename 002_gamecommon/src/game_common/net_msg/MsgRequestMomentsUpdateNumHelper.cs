/*
 * Copy and Merge have empty bodies, so calling either one leaves dest unchanged.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgRequestMomentsUpdateNumHelper
	{
		public static void Copy(MsgRequestMomentsUpdateNum dest, MsgRequestMomentsUpdateNum src)
		{
		}	

		public static void Merge(MsgRequestMomentsUpdateNum dest, MsgRequestMomentsUpdateNum src)
		{
		}	

	}
}
