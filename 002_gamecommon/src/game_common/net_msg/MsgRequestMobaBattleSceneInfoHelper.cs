using game_common.net_msg;

namespace game_common.net_msg
{
	/// <summary>
	/// No fields to transfer, so Copy and Merge do nothing.
	/// </summary>
	public class MsgRequestMobaBattleSceneInfoHelper
	{
		public static void Copy(MsgRequestMobaBattleSceneInfo dest,  MsgRequestMobaBattleSceneInfo src)
		{
			// copy fields
		}

		//
		// merge src into dest
		//
		public static void Merge(MsgRequestMobaBattleSceneInfo dest,  MsgRequestMobaBattleSceneInfo src)
		{
			// merge fields
		}
	}
}
