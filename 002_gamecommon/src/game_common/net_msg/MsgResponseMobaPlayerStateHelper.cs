/*
 * Copies or merges a player state value; Merge leaves dest's state alone when src's state is 0.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgResponseMobaPlayerStateHelper
	{
		public static void Copy(MsgResponseMobaPlayerState dest,  MsgResponseMobaPlayerState src)
		{
			// copy fields
			dest.state = src.state;
		
		}

		//
		// merge src into dest
		//
		public static void Merge(MsgResponseMobaPlayerState dest,  MsgResponseMobaPlayerState src)
		{
			// merge fields
			if (src.state != default(int))
			{
				dest.state = src.state;
			}
		
		}
	}
}
