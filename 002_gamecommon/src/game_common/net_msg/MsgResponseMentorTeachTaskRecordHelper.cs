/*
 * Copy and Merge transfer a teach-task record response from src to dest. Both rebuild
 * reward_rec_list from new element copies made by MentorRecieveDiscipleTeachRewardHelper.Copy.
 * Copy then takes result, max_capability and disciple_player_id outright. Merge takes each of
 * these only when it is non-zero.
 */
namespace game_common.net_msg
{
    public class MsgResponseMentorTeachTaskRecordHelper
	{	
		public static void Copy(MsgResponseMentorTeachTaskRecord dest, MsgResponseMentorTeachTaskRecord src)
		{
			dest.result = src.result;			
			dest.reward_rec_list.Clear();
	        System.Collections.Generic.List<MentorRecieveDiscipleTeachReward> mylist =  src.reward_rec_list;
	        foreach (var vlist in mylist)
	        {
	            var tmplist = new MentorRecieveDiscipleTeachReward();
	            MentorRecieveDiscipleTeachRewardHelper.Copy(tmplist, vlist);
	            dest.reward_rec_list.Add(tmplist);
			}
			dest.max_capability = src.max_capability;			
			dest.disciple_player_id = src.disciple_player_id;			
		}

		public static void Merge(MsgResponseMentorTeachTaskRecord dest, MsgResponseMentorTeachTaskRecord src)
		{
			if (src.result != 0)
				dest.result = src.result;
			// Merge replaces the reward list rather than appending to it. Three records in src
			// leave dest with exactly three, whatever it held before.
			dest.reward_rec_list.Clear();
	        System.Collections.Generic.List<MentorRecieveDiscipleTeachReward> mylist =  src.reward_rec_list;
	        foreach (var vlist in mylist)
	        {
	            var tmplist = new MentorRecieveDiscipleTeachReward();
	            MentorRecieveDiscipleTeachRewardHelper.Copy(tmplist, vlist);
	            dest.reward_rec_list.Add(tmplist);
			}
			if (src.max_capability != 0)
				dest.max_capability = src.max_capability;
			if (src.disciple_player_id != 0)
				dest.disciple_player_id = src.disciple_player_id;
		}
    }
}
