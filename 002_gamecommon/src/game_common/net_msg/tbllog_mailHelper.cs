/*
 * Copies or merges tbllog_mail values field by field; the class keeps no state. Copy writes each
 * listed src field into dest, empty values included. Merge takes only src fields that are non-zero
 * or not exactly "", so sender, receiver, content and status parts of one mail can arrive in
 * separate records.
 */
using game_common;
using ProtoBuf;
using UnityEngine;

namespace game_common.net_msg
{
	public class tbllog_mailHelper 
	{
		public static void Copy ( tbllog_mail dest, tbllog_mail src )
		{
			dest.id = src.id;
			dest.platform = src.platform;
			dest.mail_id = src.mail_id;
			dest.mail_sender_id = src.mail_sender_id;
			dest.mail_sender_name = src.mail_sender_name;
			dest.mail_receiver_id = src.mail_receiver_id;
			dest.mail_receiver_name = src.mail_receiver_name;
			dest.mail_title = src.mail_title;
			dest.mail_content = src.mail_content;
			dest.mail_type = src.mail_type;
			dest.mail_money_list = src.mail_money_list;
			dest.mail_item_list = src.mail_item_list;
			dest.mail_status = src.mail_status;
			dest.get_status = src.get_status;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.device = src.device;
		}
		
		public static void Merge ( tbllog_mail dest, tbllog_mail src )
		{
			if ( src.id != 0 ) {
				dest.id = src.id;
			}
			if ( src.platform != "" ) {
				dest.platform = src.platform;
			}
			if ( src.mail_id != 0 ) {
				dest.mail_id = src.mail_id;
			}
			if ( src.mail_sender_id != 0 ) {
				dest.mail_sender_id = src.mail_sender_id;
			}
			if ( src.mail_sender_name != "" ) {
				dest.mail_sender_name = src.mail_sender_name;
			}
			if ( src.mail_receiver_id != 0 ) {
				dest.mail_receiver_id = src.mail_receiver_id;
			}
			if ( src.mail_receiver_name != "" ) {
				dest.mail_receiver_name = src.mail_receiver_name;
			}
			if ( src.mail_title != "" ) {
				dest.mail_title = src.mail_title;
			}
			if ( src.mail_content != "" ) {
				dest.mail_content = src.mail_content;
			}
			if ( src.mail_type != 0 ) {
				dest.mail_type = src.mail_type;
			}
			// Both lists are handled as whole strings. A non-empty src list replaces dest's list
			// outright; entries are never joined.
			if ( src.mail_money_list != "" ) {
				dest.mail_money_list = src.mail_money_list;
			}
			if ( src.mail_item_list != "" ) {
				dest.mail_item_list = src.mail_item_list;
			}
			if ( src.mail_status != 0 ) {
				dest.mail_status = src.mail_status;
			}
			// The two status fields are merged on their own. For example, src mail_status 2 with
			// get_status 0 changes only mail_status.
			if ( src.get_status != 0 ) {
				dest.get_status = src.get_status;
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
