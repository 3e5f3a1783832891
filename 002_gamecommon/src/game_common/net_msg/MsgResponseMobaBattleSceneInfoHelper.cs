/*
 * Copies or merges the battle's start time and state; Merge keeps dest's value for any field that
 * is 0 in src.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgResponseMobaBattleSceneInfoHelper
	{
		public static void Copy(MsgResponseMobaBattleSceneInfo dest,  MsgResponseMobaBattleSceneInfo src)
		{
			// copy fields
			dest.start_time = src.start_time;
		
			dest.state = src.state;
		
		}

		//
		// merge src into dest
		//
		public static void Merge(MsgResponseMobaBattleSceneInfo dest,  MsgResponseMobaBattleSceneInfo src)
		{
			// merge fields
			if (src.start_time != default(int))
			{
				// A start_time of 0 in src cannot be told apart from no update here.
				dest.start_time = src.start_time;
			}
		
			if (src.state != default(int))
			{
				dest.state = src.state;
			}
		
		}
	}
}
