/*
 * Copies or merges the result code of a give-up request; Merge ignores a src result of 0 and keeps
 * dest's.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgResponseGiveUpMobaFightHelper
	{
		public static void Copy(MsgResponseGiveUpMobaFight dest,  MsgResponseGiveUpMobaFight src)
		{
			// copy fields
			dest.result = src.result;
		
		}

		//
		// merge src into dest
		//
		public static void Merge(MsgResponseGiveUpMobaFight dest,  MsgResponseGiveUpMobaFight src)
		{
			// merge fields
			if (src.result != default(int))
			{
				dest.result = src.result;
			}
		
		}
	}
}
