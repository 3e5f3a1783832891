/*
 * Copies or merges the single equipment ID of a purchase request; Merge leaves dest unchanged when
 * src's ID is 0.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgRequestBuyMobaEquipHelper
	{
		public static void Copy(MsgRequestBuyMobaEquip dest,  MsgRequestBuyMobaEquip src)
		{
			// copy fields
			dest.moba_equip_id = src.moba_equip_id;
		
		}

		//
		// merge src into dest
		//
		public static void Merge(MsgRequestBuyMobaEquip dest,  MsgRequestBuyMobaEquip src)
		{
			// merge fields
			if (src.moba_equip_id != default(int))
			{
				dest.moba_equip_id = src.moba_equip_id;
			}
		
		}
	}
}
