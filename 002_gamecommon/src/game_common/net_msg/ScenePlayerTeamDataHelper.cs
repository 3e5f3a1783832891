
/*
 * Copies or merges the five team fields of ScenePlayerTeamData into dest in place. Copy overwrites
 * all of them, and Merge only the non-zero ones.
 */
namespace game_common.net_msg
{
	public class ScenePlayerTeamDataHelper{
		public static void Copy(ScenePlayerTeamData dest, ScenePlayerTeamData src){
			dest.teamid = src.teamid;
			dest.teamnum = src.teamnum;
			dest.isleader = src.isleader;
			dest.isleave = src.isleave;
			dest.leaderid = src.leaderid;
		}
		
		/// <summary>
		/// A zero in src, such as isleader 0, keeps dest's value, so Merge cannot clear a flag.
		/// </summary>
		public static void Merge(ScenePlayerTeamData dest, ScenePlayerTeamData src){
			if(src.teamid != 0){
				dest.teamid = src.teamid;
			}
			if(src.teamnum != 0){
				dest.teamnum = src.teamnum;
			}
			if(src.isleader != 0){
				dest.isleader = src.isleader;
			}
			if(src.isleave != 0){
				dest.isleave = src.isleave;
			}
			if(src.leaderid != 0){
				dest.leaderid = src.leaderid;
			}
		}
	}

}
