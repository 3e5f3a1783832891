/*
 * Copies or merges player_id and moment_list. Both methods rebuild the list with new
 * MomentsPerData objects filled by MomentsPerDataHelper.Copy, and they differ only in that Merge
 * skips a zero player_id.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgResponsePlayerMomentListsHelper
	{
		public static void Copy(MsgResponsePlayerMomentLists dest, MsgResponsePlayerMomentLists src)
		{
			dest.player_id = src.player_id;
			// Clearing dest's list before reading src requires distinct objects; with dest the
			// same as src, the list would end empty.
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

		public static void Merge(MsgResponsePlayerMomentLists dest, MsgResponsePlayerMomentLists src)
		{
			if(src.player_id != 0)
				dest.player_id = src.player_id;
			// For example, dest with id 4 and 3 moments merged with src with id 0 and 2 moments
			// ends with id 4 and copies of src's 2 moments.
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
