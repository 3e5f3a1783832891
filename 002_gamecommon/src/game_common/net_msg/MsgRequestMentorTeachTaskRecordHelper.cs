/*
 * Copy takes other_player_id from src. Merge takes it only when it is non-zero, so a zero id never
 * overwrites dest.
 */
namespace game_common.net_msg
{
	public class MsgRequestMentorTeachTaskRecordHelper 
	{	
		public static void Copy(MsgRequestMentorTeachTaskRecord dest, MsgRequestMentorTeachTaskRecord src)
		{
			dest.other_player_id = src.other_player_id;			
		}

		public static void Merge(MsgRequestMentorTeachTaskRecord dest, MsgRequestMentorTeachTaskRecord src)
		{
			if (src.other_player_id != 0)
				dest.other_player_id = src.other_player_id;
		}
    }
}
