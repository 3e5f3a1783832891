/*
 * Copies or merges a list of PlayerMomentsSimpleData plus an update_type value. Both methods
 * rebuild player_list from src, using new element instances filled by
 * PlayerMomentsSimpleDataHelper.Copy. The methods differ only in update_type, which Merge takes
 * only when it is non-zero.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgResponseMomentsAttentionsHelper
	{
		public static void Copy(MsgResponseMomentsAttentions dest, MsgResponseMomentsAttentions src)
		{
			// dest and src must be different objects, because clearing dest's list first would
			// otherwise leave nothing to copy.
			dest.player_list.Clear();
			System.Collections.Generic.List<game_common.net_msg.PlayerMomentsSimpleData> inDestplayer_list =  dest.player_list;
			System.Collections.Generic.List<game_common.net_msg.PlayerMomentsSimpleData> insrcplayer_list =  src.player_list;
			var InSrcIterplayer_list = insrcplayer_list.GetEnumerator();
			while(InSrcIterplayer_list.MoveNext())
			{
				var nPlayer_list = new PlayerMomentsSimpleData();
				PlayerMomentsSimpleDataHelper.Copy(nPlayer_list, InSrcIterplayer_list.Current);
				inDestplayer_list.Add(nPlayer_list);
			}
			dest.update_type = src.update_type;
		}	

		public static void Merge(MsgResponseMomentsAttentions dest, MsgResponseMomentsAttentions src)
		{
			// Merge replaces the list instead of appending to it: dest [p1, p2] merged with src
			// [p3] ends as a single new copy of p3.
			dest.player_list.Clear();
			System.Collections.Generic.List<game_common.net_msg.PlayerMomentsSimpleData> inDestplayer_list =  dest.player_list;
			System.Collections.Generic.List<game_common.net_msg.PlayerMomentsSimpleData> insrcplayer_list =  src.player_list;
			var InSrcIterplayer_list = insrcplayer_list.GetEnumerator();
			while(InSrcIterplayer_list.MoveNext())
			{
				var nPlayer_list = new PlayerMomentsSimpleData();
				PlayerMomentsSimpleDataHelper.Copy(nPlayer_list, InSrcIterplayer_list.Current);
				inDestplayer_list.Add(nPlayer_list);
			}
			if(src.update_type != 0)
				dest.update_type = src.update_type;
		}	

	}
}
