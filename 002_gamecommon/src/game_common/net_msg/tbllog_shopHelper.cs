/*
 * Copies or merges tbllog_shop values field by field using static, stateless methods. Copy
 * overwrites every listed dest field with src's value. Merge takes a src field only when it is
 * non-zero or a string other than "", so money, item type and item fields can be filled from
 * separate partial records.
 */
using game_common;
using ProtoBuf;
using UnityEngine;

namespace game_common.net_msg
{
	public class tbllog_shopHelper 
	{
		public static void Copy ( tbllog_shop dest, tbllog_shop src )
		{
			dest.id = src.id;
			dest.role_id = src.role_id;
			dest.platform = src.platform;
			dest.account_name = src.account_name;
			dest.shop_id = src.shop_id;
			dest.dim_level = src.dim_level;
			dest.dim_prof = src.dim_prof;
			dest.money_type = src.money_type;
			dest.amount = src.amount;
			dest.item_type_1 = src.item_type_1;
			dest.item_type_2 = src.item_type_2;
			dest.item_id = src.item_id;
			dest.item_number = src.item_number;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.device = src.device;
		}
		
		public static void Merge ( tbllog_shop dest, tbllog_shop src )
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
			if ( src.shop_id != 0 ) {
				dest.shop_id = src.shop_id;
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
			// Only exactly 0 is skipped, so a negative amount such as -20 replaces dest.amount
			// like any other non-zero value.
			if ( src.amount != 0 ) {
				dest.amount = src.amount;
			}
			// The two type fields are checked separately. src item_type_1 3 with item_type_2 0
			// updates the first and keeps dest's second.
			if ( src.item_type_1 != 0 ) {
				dest.item_type_1 = src.item_type_1;
			}
			if ( src.item_type_2 != 0 ) {
				dest.item_type_2 = src.item_type_2;
			}
			if ( src.item_id != 0 ) {
				dest.item_id = src.item_id;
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
