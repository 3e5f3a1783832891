/*
 * Copy and Merge both rebuild dest.list from element copies made by
 * MentorForumCardDataHelper.Copy, so dest holds new card objects rather than src's own. Only
 * result differs: Copy always takes it, while Merge takes it only when it is non-zero.
 */
namespace game_common.net_msg
{
    public class MsgResponseGetMentorForumCardDataListHelper
	{	
		public static void Copy(MsgResponseGetMentorForumCardDataList dest, MsgResponseGetMentorForumCardDataList src)
		{
			dest.result = src.result;			
			dest.list.Clear();
	        System.Collections.Generic.List<MentorForumCardData> mylist =  src.list;
	        foreach (var vlist in mylist)
	        {
	            var tmplist = new MentorForumCardData();
	            MentorForumCardDataHelper.Copy(tmplist, vlist);
	            dest.list.Add(tmplist);
			}
		}

		public static void Merge(MsgResponseGetMentorForumCardDataList dest, MsgResponseGetMentorForumCardDataList src)
		{
			if (src.result != 0)
				dest.result = src.result;
			// Merge replaces the list rather than appending to it, so an empty src list leaves
			// dest.list empty.
			dest.list.Clear();
	        System.Collections.Generic.List<MentorForumCardData> mylist =  src.list;
	        foreach (var vlist in mylist)
	        {
	            var tmplist = new MentorForumCardData();
	            MentorForumCardDataHelper.Copy(tmplist, vlist);
	            dest.list.Add(tmplist);
			}
		}
    }
}
