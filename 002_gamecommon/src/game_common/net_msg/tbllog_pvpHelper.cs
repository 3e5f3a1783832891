/*
 * Copies or merges tbllog_pvp values field by field with static, stateless methods. Copy
 * overwrites each listed field of dest. Merge replaces a field only where src holds a non-zero
 * number or a string other than "", so dest keeps values that src leaves unset.
 */
using game_common;
using ProtoBuf;
using UnityEngine;

namespace game_common.net_msg
{
	public class tbllog_pvpHelper 
	{
		public static void Copy ( tbllog_pvp dest, tbllog_pvp src )
		{
			dest.id = src.id;
			dest.role_id = src.role_id;
			dest.platform = src.platform;
			dest.account_name = src.account_name;
			dest.dim_level = src.dim_level;
			dest.pvp_id = src.pvp_id;
			dest.status = src.status;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.device = src.device;
		}
		
		/// <summary>
		/// With dest.pvp_id 4 and src.pvp_id 0, dest keeps 4; any non-zero src value wins.
		/// </summary>
		public static void Merge ( tbllog_pvp dest, tbllog_pvp src )
		{
			if ( src.id != 0 ) {
				dest.id = src.id;
			}
			if ( src.role_id != 0 ) {
				dest.role_id = src.role_id;
			}
			if ( src.platform != "" ) {
				dest.platform = src.platform;
			}
			if ( src.account_name != "" ) {
				dest.account_name = src.account_name;
			}
			if ( src.dim_level != 0 ) {
				dest.dim_level = src.dim_level;
			}
			if ( src.pvp_id != 0 ) {
				dest.pvp_id = src.pvp_id;
			}
			if ( src.status != 0 ) {
				dest.status = src.status;
			}
			if ( src.happend_time != 0 ) {
				dest.happend_time = src.happend_time;
			}
			if ( src.log_time != 0 ) {
				dest.log_time = src.log_time;
			}
			if ( src.device != "" ) {
				dest.device = src.device;
			}
		}
	}
}
