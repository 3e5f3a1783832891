/*
 * Copies or merges tbllog_items values field by field with no shared state. Copy makes dest equal
 * src on each field it lists. Merge skips src fields that are 0 or exactly "", so partial item
 * records can overlay an existing dest.
 */
using game_common;
using ProtoBuf;
using UnityEngine;

namespace game_common.net_msg
{
	public class tbllog_itemsHelper 
	{
		public static void Copy ( tbllog_items dest, tbllog_items src )
		{
			dest.id = src.id;
			dest.role_id = src.role_id;
			dest.platform = src.platform;
			dest.account_name = src.account_name;
			dest.dim_level = src.dim_level;
			dest.opt = src.opt;
			dest.action_id = src.action_id;
			dest.item_id = src.item_id;
			dest.item_number = src.item_number;
			dest.item_isbind = src.item_isbind;
			dest.map_id = src.map_id;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.device = src.device;
		}
		
		/// <summary>
		/// The null check is missing on both sides, so a null argument throws on the first field
		/// access.
		/// </summary>
		public static void Merge ( tbllog_items dest, tbllog_items src )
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
			if ( src.opt != 0 ) {
				dest.opt = src.opt;
			}
			if ( src.action_id != 0 ) {
				dest.action_id = src.action_id;
			}
			if ( src.item_id != 0 ) {
				dest.item_id = src.item_id;
			}
			if ( src.item_number != 0 ) {
				dest.item_number = src.item_number;
			}
			// item_isbind is compared with 0 like a number, so only a non-zero src value sets it.
			// Merge can never turn it back to 0; Copy can.
			if ( src.item_isbind != 0 ) {
				dest.item_isbind = src.item_isbind;
			}
			if ( src.map_id != 0 ) {
				dest.map_id = src.map_id;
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
