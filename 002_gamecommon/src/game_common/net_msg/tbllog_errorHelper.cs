/*
 * Copies or merges tbllog_error values field by field; both methods are static and share no state.
 * Copy overwrites each listed dest field with src's value. Merge takes a src value only when it is
 * non-zero or a string other than "", so device and error details from several partial records can
 * be combined in one dest.
 */
using game_common;
using ProtoBuf;
using UnityEngine;

namespace game_common.net_msg
{
	public class tbllog_errorHelper 
	{
		/// <summary>
		/// Copy takes src values as they are, zeros and empty strings included, so afterwards dest
		/// matches src on every field listed.
		/// </summary>
		public static void Copy ( tbllog_error dest, tbllog_error src )
		{
			dest.id = src.id;
			dest.role_id = src.role_id;
			dest.platform = src.platform;
			dest.account_name = src.account_name;
			dest.error_des = src.error_des;
			dest.error_msg = src.error_msg;
			dest.did = src.did;
			dest.game_version = src.game_version;
			dest.os = src.os;
			dest.os_version = src.os_version;
			dest.device_name = src.device_name;
			dest.device_type = src.device_type;
			dest.screen = src.screen;
			dest.mno = src.mno;
			dest.nm = src.nm;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.device = src.device;
		}
		
		/// <summary>
		/// Most fields here are strings and are taken only when not exactly "". A src carrying just
		/// error_msg, with every other field 0 or "", changes only dest.error_msg.
		/// </summary>
		public static void Merge ( tbllog_error dest, tbllog_error src )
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
			if ( src.error_des != "" ) {
				dest.error_des = src.error_des;
			}
			if ( src.error_msg != "" ) {
				dest.error_msg = src.error_msg;
			}
			if ( src.did != "" ) {
				dest.did = src.did;
			}
			if ( src.game_version != "" ) {
				dest.game_version = src.game_version;
			}
			if ( src.os != "" ) {
				dest.os = src.os;
			}
			if ( src.os_version != "" ) {
				dest.os_version = src.os_version;
			}
			if ( src.device_name != "" ) {
				dest.device_name = src.device_name;
			}
			if ( src.device_type != "" ) {
				dest.device_type = src.device_type;
			}
			if ( src.screen != "" ) {
				dest.screen = src.screen;
			}
			if ( src.mno != "" ) {
				dest.mno = src.mno;
			}
			if ( src.nm != "" ) {
				dest.nm = src.nm;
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
