/*
 * Copy takes player_id and pic_url from src. Merge takes the id only when it is non-zero and the
 * url only when it is not empty.
 */
namespace game_common.net_msg
{
	public class MsgRequestMentorUploadPicHelper 
	{	
		public static void Copy(MsgRequestMentorUploadPic dest, MsgRequestMentorUploadPic src)
		{
			dest.player_id = src.player_id;			
			dest.pic_url = src.pic_url;			
		}

		public static void Merge(MsgRequestMentorUploadPic dest, MsgRequestMentorUploadPic src)
		{
			if (src.player_id != 0)
				dest.player_id = src.player_id;
			if (src.pic_url != "")
				dest.pic_url = src.pic_url;
		}
    }
}
