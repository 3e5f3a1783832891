/*
 * Copies or merges the target uid and the money and experience gained. Copy overwrites all three;
 * Merge overwrites only those that are non-zero in src.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgNoticeMobaKillObjHelper
	{
		public static void Copy(MsgNoticeMobaKillObj dest,  MsgNoticeMobaKillObj src)
		{
			// copy fields
			dest.target_uid = src.target_uid;
		
			dest.add_money = src.add_money;
		
			dest.add_exp = src.add_exp;
		
		}

		//
		// merge src into dest
		//
		public static void Merge(MsgNoticeMobaKillObj dest,  MsgNoticeMobaKillObj src)
		{
			// merge fields
			if (src.target_uid != default(uint))
			{
				// target_uid is unsigned, so its unset value is 0u.
				dest.target_uid = src.target_uid;
			}
		
			if (src.add_money != default(int))
			{
				dest.add_money = src.add_money;
			}
		
			if (src.add_exp != default(int))
			{
				dest.add_exp = src.add_exp;
			}
		
		}
	}
}
