/*
 * Copy sets result from src. Merge does so only when src.result is non-zero, leaving dest
 * unchanged otherwise.
 */
namespace game_common.net_msg
{
	public class MsgNoticeHasNewMentorCardHelper 
	{	
		public static void Copy(MsgNoticeHasNewMentorCard dest, MsgNoticeHasNewMentorCard src)
		{
			dest.result = src.result;			
		}

		public static void Merge(MsgNoticeHasNewMentorCard dest, MsgNoticeHasNewMentorCard src)
		{
			if (src.result != 0)
				dest.result = src.result;
		}
    }
}
