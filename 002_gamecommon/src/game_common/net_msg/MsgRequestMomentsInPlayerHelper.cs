/*
 * Deep-copies or merges the nested req_data, then handles player_id as a plain value.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgRequestMomentsInPlayerHelper
	{
		public static void Copy(MsgRequestMomentsInPlayer dest, MsgRequestMomentsInPlayer src)
		{
			if( src.req_data == null)
				dest.req_data = null;
			else
			{
				if( dest.req_data == null)
					dest.req_data = new MomentRequestUpdateOp();
				MomentRequestUpdateOpHelper.Copy(dest.req_data, src.req_data);
			}
			// In Merge, player_id is taken only when it is non-zero, so a 0 in src keeps dest's
			// id.
			dest.player_id = src.player_id;
		}	

		public static void Merge(MsgRequestMomentsInPlayer dest, MsgRequestMomentsInPlayer src)
		{
			if( src.req_data != null)
			{
				if( dest.req_data == null)
					dest.req_data = new MomentRequestUpdateOp();
				MomentRequestUpdateOpHelper.Merge(dest.req_data, src.req_data);
			}
			if(src.player_id != 0)
				dest.player_id = src.player_id;
		}	

	}
}
