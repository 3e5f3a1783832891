/*
 * Registers MsgRequestInterOpen with the ID its constructor sets as MsgId.
 */
namespace game_common.net_msg
{
	public class InterMsg_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<MsgRequestInterOpen>(2772426605u);
		}
	}
}
