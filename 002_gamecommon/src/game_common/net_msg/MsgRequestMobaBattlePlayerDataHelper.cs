using game_common.net_msg;

namespace game_common.net_msg
{
	/// <summary>
	/// The message has no fields, so both helpers are no-ops kept for a uniform helper interface.
	/// </summary>
	public class MsgRequestMobaBattlePlayerDataHelper
	{
		public static void Copy(MsgRequestMobaBattlePlayerData dest,  MsgRequestMobaBattlePlayerData src)
		{
			// copy fields
		}

		//
		// merge src into dest
		//
		public static void Merge(MsgRequestMobaBattlePlayerData dest,  MsgRequestMobaBattlePlayerData src)
		{
			// merge fields
		}
	}
}
