/*
 * Copies or merges a team roster and the match finish time. The roster is always rebuilt from src
 * with MobaTeamerDataHelper.Copy, while Merge keeps dest's finish time when src's is 0.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgResponseMobaReadyToFightDataHelper
	{
		public static void Copy(MsgResponseMobaReadyToFightData dest,  MsgResponseMobaReadyToFightData src)
		{
			// copy fields
			//------------------
			// team_list
			//------------------
			dest.team_list.Clear();
			var src_team_list = src.team_list;
			foreach (MobaTeamerData vsrc_team_list in src_team_list)
			{
				var vdest_team_list = new MobaTeamerData();
				MobaTeamerDataHelper.Copy(vdest_team_list, vsrc_team_list);
				dest.team_list.Add(vdest_team_list);
			}


			dest.match_finish_time = src.match_finish_time;
			
		}

		//
		// merge src into dest
		//
		public static void Merge(MsgResponseMobaReadyToFightData dest,  MsgResponseMobaReadyToFightData src)
		{
			// merge fields
			//------------------
			// team_list
			//------------------
			dest.team_list.Clear();
			// Merge replaces the roster just as Copy does; entries are not matched against or
			// merged with dest's existing members.
			var src_team_list = src.team_list;
			foreach (MobaTeamerData vsrc_team_list in src_team_list)
			{
				var vdest_team_list = new MobaTeamerData();
				MobaTeamerDataHelper.Copy(vdest_team_list, vsrc_team_list);
				dest.team_list.Add(vdest_team_list);
			}
		
			// A src match_finish_time of 0 leaves dest's time untouched.
			if (src.match_finish_time != default(int))
			{
				dest.match_finish_time = src.match_finish_time;
			}
		}
	}
}
