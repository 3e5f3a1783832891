/*
 * Copies update_uid_key from one message to another; Merge copies it only when it is non-empty, so
 * an empty key keeps dest's value.
 */
namespace game_common.net_msg
{
	public class MsgResponseNoticeFriendMomentsUpdateHelper
	{
		public static void Copy(MsgResponseNoticeFriendMomentsUpdate dest,MsgResponseNoticeFriendMomentsUpdate src)
		{
			dest.update_uid_key = src.update_uid_key;
		}
		public static void Merge(MsgResponseNoticeFriendMomentsUpdate dest,MsgResponseNoticeFriendMomentsUpdate src)
		{
			if(src.update_uid_key != "")
			{
				dest.update_uid_key = src.update_uid_key;
			}
		}
	}
}
