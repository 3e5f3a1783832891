using game_common.net_msg;

namespace game_common.net_msg
{
	/// <summary>
	/// Request with no fields, so both helpers do nothing.
	/// </summary>
	public class MsgRequestMobaBattlePlayerSceneInfoHelper
	{
		public static void Copy(MsgRequestMobaBattlePlayerSceneInfo dest,  MsgRequestMobaBattlePlayerSceneInfo src)
		{
			// copy fields
		}

		//
		// merge src into dest
		//
		public static void Merge(MsgRequestMobaBattlePlayerSceneInfo dest,  MsgRequestMobaBattlePlayerSceneInfo src)
		{
			// merge fields
		}
	}
}
