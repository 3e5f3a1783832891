/*
 * Registers the two answer message types with MsgFactory, each under the numeric id written in the
 * comment beside it.
 */
using ProtoBuf;
using game_common.net_msg;

namespace game_common.answer
{
	public class Answer_register
	{
		public static void Register()
		{
			// 1219374487:AnswerConfig
			MsgFactory.RegCreator<game_common.net_msg.AnswerConfig>(1219374487);
			// 3441719464:AnswerInfo
			MsgFactory.RegCreator<game_common.net_msg.AnswerInfo>(3441719464);
			
		}

	}

}
