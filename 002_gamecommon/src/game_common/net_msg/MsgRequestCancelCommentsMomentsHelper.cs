/*
 * Copy overwrites uid and comment_id from src. Merge takes uid only when it is non-empty and
 * comment_id only when it is non-zero, so unset fields in src leave dest unchanged.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgRequestCancelCommentsMomentsHelper
	{
		public static void Copy(MsgRequestCancelCommentsMoments dest, MsgRequestCancelCommentsMoments src)
		{
			dest.uid = src.uid;
			dest.comment_id = src.comment_id;
		}	

		public static void Merge(MsgRequestCancelCommentsMoments dest, MsgRequestCancelCommentsMoments src)
		{
			if(src.uid != "")
				dest.uid = src.uid;
			if(src.comment_id != 0)
				dest.comment_id = src.comment_id;
		}	

	}
}
