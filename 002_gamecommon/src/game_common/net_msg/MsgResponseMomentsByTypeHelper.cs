/*
 * Copies or merges resp_type and moment_list. In both methods the list is rebuilt with a new
 * MomentsPerData for each source entry, filled by MomentsPerDataHelper.Copy.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgResponseMomentsByTypeHelper
	{
		public static void Copy(MsgResponseMomentsByType dest, MsgResponseMomentsByType src)
		{
			dest.resp_type = src.resp_type;
			// Clearing dest's list before reading src requires dest and src to be distinct
			// objects, or the list would end empty.
			dest.moment_list.Clear();
			System.Collections.Generic.List<game_common.net_msg.MomentsPerData> inDestmoment_list =  dest.moment_list;
			System.Collections.Generic.List<game_common.net_msg.MomentsPerData> insrcmoment_list =  src.moment_list;
			var InSrcItermoment_list = insrcmoment_list.GetEnumerator();
			while(InSrcItermoment_list.MoveNext())
			{
				var nMoment_list = new MomentsPerData();
				MomentsPerDataHelper.Copy(nMoment_list, InSrcItermoment_list.Current);
				inDestmoment_list.Add(nMoment_list);
			}
		}	

		public static void Merge(MsgResponseMomentsByType dest, MsgResponseMomentsByType src)
		{
			if(src.resp_type != 0)
				dest.resp_type = src.resp_type;
			// Even in Merge, the list is cleared and refilled, and its entries are copied rather
			// than merged, so dest's old moments are dropped. For example, a src with resp_type 0
			// and an empty list keeps dest's resp_type but empties dest's list.
			dest.moment_list.Clear();
			System.Collections.Generic.List<game_common.net_msg.MomentsPerData> inDestmoment_list =  dest.moment_list;
			System.Collections.Generic.List<game_common.net_msg.MomentsPerData> insrcmoment_list =  src.moment_list;
			var InSrcItermoment_list = insrcmoment_list.GetEnumerator();
			while(InSrcItermoment_list.MoveNext())
			{
				var nMoment_list = new MomentsPerData();
				MomentsPerDataHelper.Copy(nMoment_list, InSrcItermoment_list.Current);
				inDestmoment_list.Add(nMoment_list);
			}
		}	

	}
}
