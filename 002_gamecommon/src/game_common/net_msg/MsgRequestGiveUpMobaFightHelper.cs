using game_common.net_msg;

namespace game_common.net_msg
{
	/// <summary>
	/// No fields, so both helpers do nothing.
	/// </summary>
	public class MsgRequestGiveUpMobaFightHelper
	{
		public static void Copy(MsgRequestGiveUpMobaFight dest,  MsgRequestGiveUpMobaFight src)
		{
			// copy fields
		}

		//
		// merge src into dest
		//
		public static void Merge(MsgRequestGiveUpMobaFight dest,  MsgRequestGiveUpMobaFight src)
		{
			// merge fields
		}
	}
}
