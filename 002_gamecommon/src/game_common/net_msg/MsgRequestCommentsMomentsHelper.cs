/*
 * Copies or merges a comment request and recurses into the nested receive_player through
 * MomentsPlayerDataHelper.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgRequestCommentsMomentsHelper
	{
		public static void Copy(MsgRequestCommentsMoments dest, MsgRequestCommentsMoments src)
		{
			dest.uid = src.uid;
			dest.comments = src.comments;
			// A null source player makes dest's player null. Otherwise dest reuses its existing
			// instance, or gets a new one, before the nested copy.
			if( src.receive_player == null)
				dest.receive_player = null;
			else
			{
				if( dest.receive_player == null)
					dest.receive_player = new MomentsPlayerData();
				MomentsPlayerDataHelper.Copy(dest.receive_player, src.receive_player);
			}
		}	

		public static void Merge(MsgRequestCommentsMoments dest, MsgRequestCommentsMoments src)
		{
			if(src.uid != "")
				dest.uid = src.uid;
			if(src.comments != "")
				dest.comments = src.comments;
			// Merge never sets receive_player to null. A null source leaves dest's player
			// untouched, and a present one is merged field by field.
			if( src.receive_player != null)
			{
				if( dest.receive_player == null)
					dest.receive_player = new MomentsPlayerData();
				MomentsPlayerDataHelper.Merge(dest.receive_player, src.receive_player);
			}
		}	

	}
}
