/*
 * Registers message creators under the same IDs their constructors assign to MsgId.
 */
namespace game_common.net_msg
{
	public class InterGuildManorMsg_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<InterManorGuild>(1146653912u);
			MsgFactory.RegCreator<InterManor>(3466064279u);
		}
	}
}
