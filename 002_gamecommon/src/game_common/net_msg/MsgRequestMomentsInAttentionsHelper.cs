/*
 * Copies or merges the nested req_data through MomentRequestUpdateOpHelper, so that helper's
 * field-level rules apply inside it.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgRequestMomentsInAttentionsHelper
	{
		public static void Copy(MsgRequestMomentsInAttentions dest, MsgRequestMomentsInAttentions src)
		{
			// In Copy, a null src.req_data makes dest's null. A non-null one is copied into dest's
			// existing instance, or into a new one.
			if( src.req_data == null)
				dest.req_data = null;
			else
			{
				if( dest.req_data == null)
					dest.req_data = new MomentRequestUpdateOp();
				MomentRequestUpdateOpHelper.Copy(dest.req_data, src.req_data);
			}
		}	

		public static void Merge(MsgRequestMomentsInAttentions dest, MsgRequestMomentsInAttentions src)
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
