/*
 * Copy and Merge do the same thing: both clear dest.notice_list and refill it with a new
 * PlayerMomentsDataNoticeData for each source entry, filled by
 * PlayerMomentsDataNoticeDataHelper.Copy.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgResponseMomentsNoticeUpdateListHelper
	{
		public static void Copy(MsgResponseMomentsNoticeUpdateList dest, MsgResponseMomentsNoticeUpdateList src)
		{
			// Because dest is cleared before src is read, passing the same object as both dest and
			// src leaves the list empty.
			dest.notice_list.Clear();
			System.Collections.Generic.List<game_common.net_msg.PlayerMomentsDataNoticeData> inDestnotice_list =  dest.notice_list;
			System.Collections.Generic.List<game_common.net_msg.PlayerMomentsDataNoticeData> insrcnotice_list =  src.notice_list;
			var InSrcIternotice_list = insrcnotice_list.GetEnumerator();
			while(InSrcIternotice_list.MoveNext())
			{
				var nNotice_list = new PlayerMomentsDataNoticeData();
				PlayerMomentsDataNoticeDataHelper.Copy(nNotice_list, InSrcIternotice_list.Current);
				inDestnotice_list.Add(nNotice_list);
			}
		}	

		public static void Merge(MsgResponseMomentsNoticeUpdateList dest, MsgResponseMomentsNoticeUpdateList src)
		{
			// Merge does not combine the lists: dest [n1, n2] merged with src [n3] yields a single
			// new copy of n3. src's element objects are never shared with dest.
			dest.notice_list.Clear();
			System.Collections.Generic.List<game_common.net_msg.PlayerMomentsDataNoticeData> inDestnotice_list =  dest.notice_list;
			System.Collections.Generic.List<game_common.net_msg.PlayerMomentsDataNoticeData> insrcnotice_list =  src.notice_list;
			var InSrcIternotice_list = insrcnotice_list.GetEnumerator();
			while(InSrcIternotice_list.MoveNext())
			{
				var nNotice_list = new PlayerMomentsDataNoticeData();
				PlayerMomentsDataNoticeDataHelper.Copy(nNotice_list, InSrcIternotice_list.Current);
				inDestnotice_list.Add(nNotice_list);
			}
		}	

	}
}
