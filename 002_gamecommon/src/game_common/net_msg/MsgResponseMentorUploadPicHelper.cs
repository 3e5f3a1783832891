/*
 * Copy sets result from src. Merge sets it only when it is non-zero, so a zero result leaves
 * dest's value in place.
 */
namespace game_common.net_msg
{
	public class MsgResponseMentorUploadPicHelper 
	{	
		public static void Copy(MsgResponseMentorUploadPic dest, MsgResponseMentorUploadPic src)
		{
			dest.result = src.result;			
		}

		public static void Merge(MsgResponseMentorUploadPic dest, MsgResponseMentorUploadPic src)
		{
			if (src.result != 0)
				dest.result = src.result;
		}
    }
}
