/*
 * Copies or merges tbllog_gold values field by field; both methods are static and stateless. Copy
 * overwrites every listed field of dest from src. Merge replaces a field only where src holds a
 * non-zero number or a string other than "", so a sparse src updates currency, item and action
 * fields without clearing the rest.
 */
using game_common;
using ProtoBuf;
using UnityEngine;

namespace game_common.net_msg
{
	public class tbllog_goldHelper 
	{
		public static void Copy ( tbllog_gold dest, tbllog_gold src )
		{
			dest.id = src.id;
			dest.role_id = src.role_id;
			dest.platform = src.platform;
			dest.account_name = src.account_name;
			dest.dim_level = src.dim_level;
			dest.dim_prof = src.dim_prof;
			dest.money_type = src.money_type;
			dest.amount = src.amount;
			dest.money_remain = src.money_remain;
			dest.item_id = src.item_id;
			dest.opt = src.opt;
			dest.action_1 = src.action_1;
			dest.action_2 = src.action_2;
			dest.item_number = src.item_number;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.device = src.device;
		}
		
		public static void Merge ( tbllog_gold dest, tbllog_gold src )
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
			if ( src.dim_prof != 0 ) {
				dest.dim_prof = src.dim_prof;
			}
			if ( src.money_type != 0 ) {
				dest.money_type = src.money_type;
			}
			// amount is tested only against zero. A negative value such as -50 is non-zero and
			// replaces dest.amount; only exactly 0 is skipped.
			if ( src.amount != 0 ) {
				dest.amount = src.amount;
			}
			// money_remain is taken from src as given and is never recomputed from amount. A src
			// remain of 0 keeps dest's value even when amount changed.
			if ( src.money_remain != 0 ) {
				dest.money_remain = src.money_remain;
			}
			if ( src.item_id != 0 ) {
				dest.item_id = src.item_id;
			}
			if ( src.opt != 0 ) {
				dest.opt = src.opt;
			}
			if ( src.action_1 != 0 ) {
				dest.action_1 = src.action_1;
			}
			if ( src.action_2 != 0 ) {
				dest.action_2 = src.action_2;
			}
			if ( src.item_number != 0 ) {
				dest.item_number = src.item_number;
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
