/*
 * Registers the two addiction request types with MsgFactory, using the ids each constructor also
 * stores in MsgId.
 */
namespace game_common.net_msg
{
	public class AddictionGameMsg_register
	{
		public static void Register()
		{
			// 2282062078:MsgRequestAddictionData
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestAddictionData>(2282062078);
			// 1386798380:MsgRequestVerfiyAddiction
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestVerfiyAddiction>(1386798380);
			
		}

	}

}
