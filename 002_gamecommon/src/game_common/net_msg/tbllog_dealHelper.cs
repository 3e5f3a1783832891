/*
 * Copies or merges tbllog_deal values field by field; no state is shared between calls. Copy
 * writes each listed field from src into dest as it is. Merge writes a field only when src's value
 * is non-zero or a string other than "", so one deal record can be built up from partial updates.
 */
using game_common;
using ProtoBuf;
using UnityEngine;

namespace game_common.net_msg
{
	public class tbllog_dealHelper 
	{
		public static void Copy ( tbllog_deal dest, tbllog_deal src )
		{
			dest.id = src.id;
			dest.platform = src.platform;
			dest.deal_id = src.deal_id;
			dest.role_id = src.role_id;
			dest.owner_id = src.owner_id;
			dest.item_id = src.item_id;
			dest.item_number = src.item_number;
			dest.owner_item_id = src.owner_item_id;
			dest.owner_item_number = src.owner_item_number;
			dest.status = src.status;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.device = src.device;
		}
		
		/// <summary>
		/// Each field is tested on its own. For example, src.owner_item_id 7 with owner_item_number
		/// 0 sets the id but keeps dest's old number.
		/// </summary>
		public static void Merge ( tbllog_deal dest, tbllog_deal src )
		{
			if ( src.id != 0 ) {
				dest.id = src.id;
			}
			if ( src.platform != "" ) {
				dest.platform = src.platform;
			}
			if ( src.deal_id != 0 ) {
				dest.deal_id = src.deal_id;
			}
			if ( src.role_id != 0 ) {
				dest.role_id = src.role_id;
			}
			if ( src.owner_id != 0 ) {
				dest.owner_id = src.owner_id;
			}
			if ( src.item_id != 0 ) {
				dest.item_id = src.item_id;
			}
			if ( src.item_number != 0 ) {
				dest.item_number = src.item_number;
			}
			if ( src.owner_item_id != 0 ) {
				dest.owner_item_id = src.owner_item_id;
			}
			if ( src.owner_item_number != 0 ) {
				dest.owner_item_number = src.owner_item_number;
			}
			// A status of 0 in src never reaches dest, so Merge can move status only to non-zero
			// values.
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
