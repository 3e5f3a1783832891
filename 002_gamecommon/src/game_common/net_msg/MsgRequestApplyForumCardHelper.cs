/*
 * Copy takes uid and content from src. Merge takes each only when it is not the empty string.
 */
namespace game_common.net_msg
{
	public class MsgRequestApplyForumCardHelper 
	{	
		public static void Copy(MsgRequestApplyForumCard dest, MsgRequestApplyForumCard src)
		{
			dest.uid = src.uid;			
			dest.content = src.content;			
		}

		public static void Merge(MsgRequestApplyForumCard dest, MsgRequestApplyForumCard src)
		{
			if (src.uid != "")
				dest.uid = src.uid;
			if (src.content != "")
				dest.content = src.content;
		}
    }
}
