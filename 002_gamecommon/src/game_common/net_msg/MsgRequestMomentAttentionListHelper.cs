/*
 * Copy and Merge have empty bodies, so calling either one leaves dest unchanged.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgRequestMomentAttentionListHelper
	{
		public static void Copy(MsgRequestMomentAttentionList dest, MsgRequestMomentAttentionList src)
		{
		}	

		public static void Merge(MsgRequestMomentAttentionList dest, MsgRequestMomentAttentionList src)
		{
		}	

	}
}
