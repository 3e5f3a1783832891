/*
 * Copies or merges player_id and the reveive_gifts list. In both methods the list is rebuilt, with
 * each source gift copied into a new PlayerMomentGiftReceiveData by that helper's Copy. Copy
 * overwrites player_id, and Merge takes it only when it is non-zero.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgResponseMomentsReceiveHelper
	{
		public static void Copy(MsgResponseMomentsReceive dest, MsgResponseMomentsReceive src)
		{
			dest.player_id = src.player_id;
			// dest must be a different object from src, or clearing dest's list before iterating
			// src would drop every gift.
			dest.reveive_gifts.Clear();
			System.Collections.Generic.List<game_common.net_msg.PlayerMomentGiftReceiveData> inDestreveive_gifts =  dest.reveive_gifts;
			System.Collections.Generic.List<game_common.net_msg.PlayerMomentGiftReceiveData> insrcreveive_gifts =  src.reveive_gifts;
			var InSrcIterreveive_gifts = insrcreveive_gifts.GetEnumerator();
			while(InSrcIterreveive_gifts.MoveNext())
			{
				var nReveive_gifts = new PlayerMomentGiftReceiveData();
				PlayerMomentGiftReceiveDataHelper.Copy(nReveive_gifts, InSrcIterreveive_gifts.Current);
				inDestreveive_gifts.Add(nReveive_gifts);
			}
		}	

		public static void Merge(MsgResponseMomentsReceive dest, MsgResponseMomentsReceive src)
		{
			// For example, dest with id 9 and 2 gifts merged with src with id 0 and 1 gift gives
			// id 9 and 1 gift.
			if(src.player_id != 0)
				dest.player_id = src.player_id;
			dest.reveive_gifts.Clear();
			System.Collections.Generic.List<game_common.net_msg.PlayerMomentGiftReceiveData> inDestreveive_gifts =  dest.reveive_gifts;
			System.Collections.Generic.List<game_common.net_msg.PlayerMomentGiftReceiveData> insrcreveive_gifts =  src.reveive_gifts;
			var InSrcIterreveive_gifts = insrcreveive_gifts.GetEnumerator();
			while(InSrcIterreveive_gifts.MoveNext())
			{
				var nReveive_gifts = new PlayerMomentGiftReceiveData();
				PlayerMomentGiftReceiveDataHelper.Copy(nReveive_gifts, InSrcIterreveive_gifts.Current);
				inDestreveive_gifts.Add(nReveive_gifts);
			}
		}	

	}
}
