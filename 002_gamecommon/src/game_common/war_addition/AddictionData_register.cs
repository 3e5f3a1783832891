using ProtoBuf;
using game_common.net_msg;

namespace game_common.war_addition
{
	/// <summary>
	/// Maps each message id to its type so MsgFactory can create instances when that id arrives.
	/// </summary>
	public class AddictionData_register
	{
		public static void Register()
		{
			// 1747202399:PlayerAdditionLineData
			MsgFactory.RegCreator<game_common.war_addition.PlayerAdditionLineData>(1747202399);
			// 4155470241:PlayerAddicionData
			MsgFactory.RegCreator<game_common.war_addition.PlayerAddicionData>(4155470241);
			
		}

	}

}
