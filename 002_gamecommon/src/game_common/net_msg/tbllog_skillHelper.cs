/*
 * Copies or merges tbllog_skill values field by field. Copy overwrites each listed field of dest
 * unconditionally. Merge writes only src fields that are non-zero or not exactly "", leaving the
 * others in dest untouched.
 */
using game_common;
using ProtoBuf;
using UnityEngine;

namespace game_common.net_msg
{
	public class tbllog_skillHelper 
	{
		public static void Copy ( tbllog_skill dest, tbllog_skill src )
		{
			dest.id = src.id;
			dest.role_id = src.role_id;
			dest.platform = src.platform;
			dest.account_name = src.account_name;
			dest.dim_level = src.dim_level;
			dest.skill_id = src.skill_id;
			dest.used_num = src.used_num;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.device = src.device;
		}
		
		public static void Merge ( tbllog_skill dest, tbllog_skill src )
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
			if ( src.skill_id != 0 ) {
				dest.skill_id = src.skill_id;
			}
			// used_num is replaced, not accumulated. For example, dest 5 with src 2 gives 2, and
			// src 0 keeps 5.
			if ( src.used_num != 0 ) {
				dest.used_num = src.used_num;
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
