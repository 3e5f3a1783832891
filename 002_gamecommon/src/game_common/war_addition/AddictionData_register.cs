/*
 * Registers the two addiction data types with MsgFactory under the same ids their constructors
 * assign to MsgId.
 */
using ProtoBuf;

namespace game_common.net_msg
{
	public class AddictionData_register
	{
		public static void Register()
		{
			// 1747202399:PlayerAdditionLineData
			MsgFactory.RegCreator<game_common.net_msg.PlayerAdditionLineData>(1747202399);
			// 4155470241:PlayerAddicionData
			MsgFactory.RegCreator<game_common.net_msg.PlayerAddicionData>(4155470241);
			
		}

	}

}
