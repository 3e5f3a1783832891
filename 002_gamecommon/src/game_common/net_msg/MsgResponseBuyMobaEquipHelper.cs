/*
 * Copies or merges the purchase result code; Merge skips a src result of 0, so dest keeps its
 * previous result in that case.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgResponseBuyMobaEquipHelper
	{
		public static void Copy(MsgResponseBuyMobaEquip dest,  MsgResponseBuyMobaEquip src)
		{
			// copy fields
			dest.result = src.result;
		
		}

		//
		// merge src into dest
		//
		public static void Merge(MsgResponseBuyMobaEquip dest,  MsgResponseBuyMobaEquip src)
		{
			// merge fields
			if (src.result != default(int))
			{
				dest.result = src.result;
			}
		
		}
	}
}
