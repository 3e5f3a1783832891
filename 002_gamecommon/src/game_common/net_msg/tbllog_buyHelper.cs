/*
 * Copies or merges tbllog_buy values field by field, with no shared state between calls. Copy
 * makes dest match src on every field it lists, zeros and empty strings included. Merge treats
 * zero and "" in src as "not given" and leaves dest's value in those places.
 */
using game_common;
using ProtoBuf;
using UnityEngine;

namespace game_common.net_msg
{
	public class tbllog_buyHelper 
	{
		public static void Copy ( tbllog_buy dest, tbllog_buy src )
		{
			dest.id = src.id;
			dest.platform = src.platform;
			dest.sales_id = src.sales_id;
			dest.role_id = src.role_id;
			dest.item_id = src.item_id;
			dest.price_type = src.price_type;
			dest.price_unit = src.price_unit;
			dest.item_number = src.item_number;
			dest.action_id = src.action_id;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.device = src.device;
		}
		
		/// <summary>
		/// Because zero means "unset", Merge cannot reset a field to 0. For example,
		/// dest.item_number 5 with src.item_number 0 leaves 5; only Copy would write the 0.
		/// </summary>
		public static void Merge ( tbllog_buy dest, tbllog_buy src )
		{
			if ( src.id != 0 ) {
				dest.id = src.id;
			}
			if ( src.platform != "" ) {
				dest.platform = src.platform;
			}
			if ( src.sales_id != 0 ) {
				dest.sales_id = src.sales_id;
			}
			if ( src.role_id != 0 ) {
				dest.role_id = src.role_id;
			}
			if ( src.item_id != 0 ) {
				dest.item_id = src.item_id;
			}
			if ( src.price_type != 0 ) {
				dest.price_type = src.price_type;
			}
			if ( src.price_unit != 0 ) {
				dest.price_unit = src.price_unit;
			}
			if ( src.item_number != 0 ) {
				dest.item_number = src.item_number;
			}
			if ( src.action_id != 0 ) {
				dest.action_id = src.action_id;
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
