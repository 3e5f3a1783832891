/*
 * Calls MsgFactory.RegCreator once for KunData and once for KunRecord, each with its own fixed id.
 */
namespace game_common.net_msg
{
	public class Kun_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<KunData>(314709921u);
			MsgFactory.RegCreator<KunRecord>(3315577613u);
		}
	}
}
