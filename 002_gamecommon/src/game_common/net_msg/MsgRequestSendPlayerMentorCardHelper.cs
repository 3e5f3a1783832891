/*
 * Copy transfers player_id, content and type from src. Merge transfers each only when it is set:
 * non-zero for the numbers, non-empty for content. Unset src fields leave dest alone.
 */
namespace game_common.net_msg
{
	public class MsgRequestSendPlayerMentorCardHelper 
	{	
		public static void Copy(MsgRequestSendPlayerMentorCard dest, MsgRequestSendPlayerMentorCard src)
		{
			dest.player_id = src.player_id;			
			dest.content = src.content;			
			dest.type = src.type;			
		}

		public static void Merge(MsgRequestSendPlayerMentorCard dest, MsgRequestSendPlayerMentorCard src)
		{
			if (src.player_id != 0)
				dest.player_id = src.player_id;
			if (src.content != "")
				dest.content = src.content;
			if (src.type != 0)
				dest.type = src.type;
		}
    }
}
