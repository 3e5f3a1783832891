/*
 * Copies or merges the single nested req_data through MomentRequestUpdateOpHelper, creating dest's
 * instance when needed.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgRequestMomentsInFriendsHelper
	{
		public static void Copy(MsgRequestMomentsInFriends dest, MsgRequestMomentsInFriends src)
		{
			if( src.req_data == null)
				dest.req_data = null;
			else
			{
				if( dest.req_data == null)
					dest.req_data = new MomentRequestUpdateOp();
				MomentRequestUpdateOpHelper.Copy(dest.req_data, src.req_data);
			}
		}	

		/// <summary>
		/// Merge leaves dest.req_data untouched, even when it is null, if src has none. Copy
		/// instead sets it to null.
		/// </summary>
		public static void Merge(MsgRequestMomentsInFriends dest, MsgRequestMomentsInFriends src)
		{
			if( src.req_data != null)
			{
				if( dest.req_data == null)
					dest.req_data = new MomentRequestUpdateOp();
				MomentRequestUpdateOpHelper.Merge(dest.req_data, src.req_data);
			}
		}	

	}
}
