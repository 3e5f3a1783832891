/*
 * Copies or merges the red and blue team rosters and the game type for entering a fight. Both
 * rosters are rebuilt in dest with fresh MobaTeamerData entries filled by
 * MobaTeamerDataHelper.Copy. Copy and Merge differ only in game_type, which Merge skips when src
 * holds 0.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgResponseMobaEnterFightInfoHelper
	{
		public static void Copy(MsgResponseMobaEnterFightInfo dest,  MsgResponseMobaEnterFightInfo src)
		{
			// copy fields
			//------------------
			// red_team_list
			//------------------
			dest.red_team_list.Clear();
			// The red and blue lists are handled separately and identically; dest's old members
			// are dropped before src's are copied in.
			var src_red_team_list = src.red_team_list;
			foreach (MobaTeamerData vsrc_red_team_list in src_red_team_list)
			{
				var vdest_red_team_list = new MobaTeamerData();
				MobaTeamerDataHelper.Copy(vdest_red_team_list, vsrc_red_team_list);
				dest.red_team_list.Add(vdest_red_team_list);
			}


			//------------------
			// blue_team_list
			//------------------
			dest.blue_team_list.Clear();
			var src_blue_team_list = src.blue_team_list;
			foreach (MobaTeamerData vsrc_blue_team_list in src_blue_team_list)
			{
				var vdest_blue_team_list = new MobaTeamerData();
				MobaTeamerDataHelper.Copy(vdest_blue_team_list, vsrc_blue_team_list);
				dest.blue_team_list.Add(vdest_blue_team_list);
			}


			dest.game_type = src.game_type;
			
		}

		//
		// merge src into dest
		//
		public static void Merge(MsgResponseMobaEnterFightInfo dest,  MsgResponseMobaEnterFightInfo src)
		{
			// merge fields
			//------------------
			// red_team_list
			//------------------
			dest.red_team_list.Clear();
			// Even in Merge both rosters are replaced, so an empty src roster leaves dest with no
			// members on that side.
			var src_red_team_list = src.red_team_list;
			foreach (MobaTeamerData vsrc_red_team_list in src_red_team_list)
			{
				var vdest_red_team_list = new MobaTeamerData();
				MobaTeamerDataHelper.Copy(vdest_red_team_list, vsrc_red_team_list);
				dest.red_team_list.Add(vdest_red_team_list);
			}


			//------------------
			// blue_team_list
			//------------------
			dest.blue_team_list.Clear();
			var src_blue_team_list = src.blue_team_list;
			foreach (MobaTeamerData vsrc_blue_team_list in src_blue_team_list)
			{
				var vdest_blue_team_list = new MobaTeamerData();
				MobaTeamerDataHelper.Copy(vdest_blue_team_list, vsrc_blue_team_list);
				dest.blue_team_list.Add(vdest_blue_team_list);
			}


			// This is the one field Merge treats differently from Copy: 0 means unset.
			if (src.game_type != default(int))
			{
				dest.game_type = src.game_type;
			}
		}
	}
}
