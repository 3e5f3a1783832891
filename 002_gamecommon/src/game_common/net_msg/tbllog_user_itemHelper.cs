/*
 * Copies or merges tbllog_user_item values field by field with static, stateless methods. Copy
 * makes dest equal src on each field it lists. Merge replaces a field only where src holds a
 * non-zero number or a string other than "", so bag, position and strengthening details can be
 * patched onto an existing dest.
 */
using game_common;
using ProtoBuf;
using UnityEngine;

namespace game_common.net_msg
{
	public class tbllog_user_itemHelper 
	{
		public static void Copy ( tbllog_user_item dest, tbllog_user_item src )
		{
			dest.id = src.id;
			dest.role_id = src.role_id;
			dest.platform = src.platform;
			dest.account_name = src.account_name;
			dest.role_name = src.role_name;
			dest.item_id = src.item_id;
			dest.is_bind = src.is_bind;
			dest.strengthen_level = src.strengthen_level;
			dest.item_amount = src.item_amount;
			dest.item_position = src.item_position;
			dest.state = src.state;
			dest.bag_type = src.bag_type;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.device = src.device;
		}
		
		public static void Merge ( tbllog_user_item dest, tbllog_user_item src )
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
			if ( src.role_name != "" ) {
				dest.role_name = src.role_name;
			}
			if ( src.item_id != 0 ) {
				dest.item_id = src.item_id;
			}
			// is_bind is compared with 0 like a number, so Merge can set it but never clear it
			// back to 0.
			if ( src.is_bind != 0 ) {
				dest.is_bind = src.is_bind;
			}
			if ( src.strengthen_level != 0 ) {
				dest.strengthen_level = src.strengthen_level;
			}
			if ( src.item_amount != 0 ) {
				dest.item_amount = src.item_amount;
			}
			// An item_position of 0 in src is treated as unset, so an item cannot be merged into
			// position 0; Copy is needed for that.
			if ( src.item_position != 0 ) {
				dest.item_position = src.item_position;
			}
			if ( src.state != 0 ) {
				dest.state = src.state;
			}
			if ( src.bag_type != 0 ) {
				dest.bag_type = src.bag_type;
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
