/*
 * Copies or merges an optional nested MobaTeamerData. Unlike the list helpers, Merge here recurses
 * into MobaTeamerDataHelper.Merge rather than Copy, and a null src sub-message leaves dest's as it
 * was.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgResponseMobaReadyToFightDataUpdateHelper
	{
		public static void Copy(MsgResponseMobaReadyToFightDataUpdate dest,  MsgResponseMobaReadyToFightDataUpdate src)
		{
			// check existence of submessage
			//------------------
			// player_data
			//------------------
			if (src.player_data == null)
			{
				// A missing src sub-message clears dest's, so after Copy both agree on whether it
				// is present.
				dest.player_data = null;
			}
			else
			{
				// An existing dest object is reused and filled in place rather than replaced.
				if (dest.player_data == null)
				{
					dest.player_data = new MobaTeamerData();
				}
				MobaTeamerDataHelper.Copy(dest.player_data,  src.player_data);
			}
		
		}

		//
		// merge src into dest
		//
		public static void Merge(MsgResponseMobaReadyToFightDataUpdate dest,  MsgResponseMobaReadyToFightDataUpdate src)
		{
			// merge fields
			//------------------
			// player_data
			//------------------
			if (src.player_data != null)
			{
				// The object is created empty only when absent, so the merge starts from default
				// values.
				if (dest.player_data == null)
				{
					dest.player_data = new MobaTeamerData();
				}
				MobaTeamerDataHelper.Merge(dest.player_data,  src.player_data);
			}
		}
	}
}
