/*
 * Copy sets result from src. Merge sets it only when src.result is non-zero.
 */
namespace game_common.net_msg
{
	public class MsgResponseApplyForumCardHelper 
	{	
		public static void Copy(MsgResponseApplyForumCard dest, MsgResponseApplyForumCard src)
		{
			dest.result = src.result;			
		}

		public static void Merge(MsgResponseApplyForumCard dest, MsgResponseApplyForumCard src)
		{
			if (src.result != 0)
				dest.result = src.result;
		}
    }
}
