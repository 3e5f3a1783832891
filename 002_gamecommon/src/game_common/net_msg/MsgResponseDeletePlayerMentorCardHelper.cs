/*
 * Copy sets result from src. Merge sets it only when src.result is non-zero, so a zero result
 * leaves dest as it was.
 */
namespace game_common.net_msg
{
	public class MsgResponseDeletePlayerMentorCardHelper 
	{	
		public static void Copy(MsgResponseDeletePlayerMentorCard dest, MsgResponseDeletePlayerMentorCard src)
		{
			dest.result = src.result;			
		}

		public static void Merge(MsgResponseDeletePlayerMentorCard dest, MsgResponseDeletePlayerMentorCard src)
		{
			if (src.result != 0)
				dest.result = src.result;
		}
    }
}
