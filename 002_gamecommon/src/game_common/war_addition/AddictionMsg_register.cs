/*
 * Registers the two addiction response types with MsgFactory under the ids their constructors set
 * as MsgId.
 */
namespace game_common.net_msg
{
	public class AddictionMsg_register
	{
		public static void Register()
		{
			// 1951235930:MsgResponseAddictionData
			MsgFactory.RegCreator<game_common.net_msg.MsgResponseAddictionData>(1951235930);
			// 1597465627:MsgResponseVerifyResult
			MsgFactory.RegCreator<game_common.net_msg.MsgResponseVerifyResult>(1597465627);
			
		}

	}

}
