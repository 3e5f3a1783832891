/*
 * Copy and Merge are empty because MsgActivateNextMeridianRequest declares no wire fields to
 * transfer.
 */
namespace game_common.net_msg
{
	public class MsgActivateNextMeridianRequestHelper
	{
		public static void Copy(MsgActivateNextMeridianRequest dest, MsgActivateNextMeridianRequest src)
		{
		}

		public static void Merge(MsgActivateNextMeridianRequest dest, MsgActivateNextMeridianRequest src)
		{
		}
	}
}
