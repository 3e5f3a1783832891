using game_common.net_msg;

namespace game_common.war_addition
{
	/// <summary>
	/// Registers the two addiction response ids with MsgFactory.
	/// </summary>
	public class AddictionMsg_register
	{
		public static void Register()
		{
			// 1951235930:MsgResponseAddictionData
			MsgFactory.RegCreator<game_common.war_addition.MsgResponseAddictionData>(1951235930);
			// 1597465627:MsgResponseVerifyResult
			MsgFactory.RegCreator<game_common.war_addition.MsgResponseVerifyResult>(1597465627);
			
		}

	}

}
