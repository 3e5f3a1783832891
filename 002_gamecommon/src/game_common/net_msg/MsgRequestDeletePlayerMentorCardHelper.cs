/*
 * Copy takes uid from src. Merge takes it only when it is non-empty, so an empty uid in src cannot
 * clear dest.
 */
namespace game_common.net_msg
{
	public class MsgRequestDeletePlayerMentorCardHelper 
	{	
		public static void Copy(MsgRequestDeletePlayerMentorCard dest, MsgRequestDeletePlayerMentorCard src)
		{
			dest.uid = src.uid;			
		}

		public static void Merge(MsgRequestDeletePlayerMentorCard dest, MsgRequestDeletePlayerMentorCard src)
		{
			if (src.uid != "")
				dest.uid = src.uid;
		}
    }
}
