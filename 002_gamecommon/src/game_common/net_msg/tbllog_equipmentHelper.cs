/*
 * Copies or merges tbllog_equipment values field by field with static, stateless methods. Copy
 * makes dest equal src on each field it names. Merge skips src fields that are 0 or exactly "", so
 * several partial records can be folded into one dest.
 */
using game_common;
using ProtoBuf;
using UnityEngine;

namespace game_common.net_msg
{
	public class tbllog_equipmentHelper 
	{
		public static void Copy ( tbllog_equipment dest, tbllog_equipment src )
		{
			dest.id = src.id;
			dest.role_id = src.role_id;
			dest.platform = src.platform;
			dest.account_name = src.account_name;
			dest.role_name = src.role_name;
			dest.item_id = src.item_id;
			dest.item_property = src.item_property;
			dest.value_before = src.value_before;
			dest.value_after = src.value_after;
			dest.change_type = src.change_type;
			dest.material = src.material;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.device = src.device;
		}
		
		public static void Merge ( tbllog_equipment dest, tbllog_equipment src )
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
			// These are strings, so only "" counts as unset: a text value such as "0" is not empty
			// and is merged.
			if ( src.item_property != "" ) {
				dest.item_property = src.item_property;
			}
			if ( src.value_before != "" ) {
				dest.value_before = src.value_before;
			}
			if ( src.value_after != "" ) {
				dest.value_after = src.value_after;
			}
			if ( src.change_type != 0 ) {
				dest.change_type = src.change_type;
			}
			if ( src.material != "" ) {
				dest.material = src.material;
			}
			// The two time fields are checked separately, so src may supply one and leave dest's
			// other time in place.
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
