/*
 * Copy sets result from src. Merge sets it only when src.result is non-zero, so a zero leaves dest
 * unchanged.
 */
namespace game_common.net_msg
{
	public class MsgResponseSendPlayerMentorCardHelper 
	{	
		public static void Copy(MsgResponseSendPlayerMentorCard dest, MsgResponseSendPlayerMentorCard src)
		{
			dest.result = src.result;			
		}

		public static void Merge(MsgResponseSendPlayerMentorCard dest, MsgResponseSendPlayerMentorCard src)
		{
			if (src.result != 0)
				dest.result = src.result;
		}
    }
}
