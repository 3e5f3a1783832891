/*
 * Copies or merges fan-list responses, which hold a list of PlayerMomentsSimpleData, a page number
 * and a list of uint update_type values. Both methods clear both lists and refill them from src.
 * Player entries become new objects through PlayerMomentsSimpleDataHelper.Copy, while the uint
 * values are added directly. Only page differs: Merge keeps dest's page when src.page is 0.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgResponseMomentsFansHelper
	{
		public static void Copy(MsgResponseMomentsFans dest, MsgResponseMomentsFans src)
		{
			// Clearing before the loop requires dest and src to be different objects; otherwise
			// both lists would end empty.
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
			dest.page = src.page;
			// The inner block only scopes the list locals. update_type is a list of uint here and
			// is replaced whole, like player_list.
			dest.update_type.Clear();
			{
				System.Collections.Generic.List<uint> inDestupdate_type =  dest.update_type;
				System.Collections.Generic.List<uint> insrcupdate_type =  src.update_type;
				var InSrcIterupdate_type = insrcupdate_type.GetEnumerator();
				while(InSrcIterupdate_type.MoveNext())
					inDestupdate_type.Add(InSrcIterupdate_type.Current);
			}
		}	

		public static void Merge(MsgResponseMomentsFans dest, MsgResponseMomentsFans src)
		{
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
			// For example, dest with page 3 merged with a src that has page 0 and empty lists ends
			// with page 3 and both lists empty.
			if(src.page != 0)
				dest.page = src.page;
			dest.update_type.Clear();
			{
				System.Collections.Generic.List<uint> inDestupdate_type =  dest.update_type;
				System.Collections.Generic.List<uint> insrcupdate_type =  src.update_type;
				var InSrcIterupdate_type = insrcupdate_type.GetEnumerator();
				while(InSrcIterupdate_type.MoveNext())
					inDestupdate_type.Add(InSrcIterupdate_type.Current);
			}
		}	

	}
}
