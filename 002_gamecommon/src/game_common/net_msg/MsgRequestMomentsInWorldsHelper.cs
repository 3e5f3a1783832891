/*
 * Copies or merges the single nested req_data through MomentRequestUpdateOpHelper, creating dest's
 * instance when needed.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgRequestMomentsInWorldsHelper
	{
		public static void Copy(MsgRequestMomentsInWorlds dest, MsgRequestMomentsInWorlds src)
		{
			// A null src.req_data makes dest's null in Copy. Merge instead keeps dest's value and
			// merges only when src has one.
			if( src.req_data == null)
				dest.req_data = null;
			else
			{
				if( dest.req_data == null)
					dest.req_data = new MomentRequestUpdateOp();
				MomentRequestUpdateOpHelper.Copy(dest.req_data, src.req_data);
			}
		}	

		public static void Merge(MsgRequestMomentsInWorlds dest, MsgRequestMomentsInWorlds src)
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
