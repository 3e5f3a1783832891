/*
 * Copy takes player_id from src. Merge takes it only when it is non-zero: with src 0 and dest 42,
 * dest keeps 42.
 */
namespace game_common.net_msg
{
	public class MsgRequestLookupOtherMentorInfoHelper 
	{	
		public static void Copy(MsgRequestLookupOtherMentorInfo dest, MsgRequestLookupOtherMentorInfo src)
		{
			dest.player_id = src.player_id;			
		}

		public static void Merge(MsgRequestLookupOtherMentorInfo dest, MsgRequestLookupOtherMentorInfo src)
		{
			if (src.player_id != 0)
				dest.player_id = src.player_id;
		}
    }
}
