/*
 * Copies or merges tbllog_chat values field by field; both methods are static and stateless. Copy
 * assigns every field it names from src to dest. Merge takes only src fields that are non-zero or
 * not exactly "", letting a sparse src overlay text, ids and guild data onto an existing dest.
 */
using game_common;
using ProtoBuf;
using UnityEngine;

namespace game_common.net_msg
{
	public class tbllog_chatHelper 
	{
		public static void Copy ( tbllog_chat dest, tbllog_chat src )
		{
			dest.id = src.id;
			dest.role_id = src.role_id;
			dest.platform = src.platform;
			dest.account_name = src.account_name;
			dest.dim_level = src.dim_level;
			dest.role_name = src.role_name;
			dest.user_ip = src.user_ip;
			dest.channel = src.channel;
			dest.msg = src.msg;
			dest.type = src.type;
			dest.target_role_id = src.target_role_id;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.device = src.device;
			dest.dim_guild = src.dim_guild;
			dest.guild_place = src.guild_place;
		}
		
		/// <summary>
		/// A string compares unequal to "" when it is null, so a null src.msg still replaces
		/// dest.msg; only the exact empty string is skipped.
		/// </summary>
		public static void Merge ( tbllog_chat dest, tbllog_chat src )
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
			if ( src.role_name != "" ) {
				dest.role_name = src.role_name;
			}
			if ( src.user_ip != "" ) {
				dest.user_ip = src.user_ip;
			}
			if ( src.channel != 0 ) {
				dest.channel = src.channel;
			}
			if ( src.msg != "" ) {
				dest.msg = src.msg;
			}
			if ( src.type != 0 ) {
				dest.type = src.type;
			}
			// Only exactly 0 is skipped here, so a negative target_role_id also counts as given
			// and overwrites dest.
			if ( src.target_role_id != 0 ) {
				dest.target_role_id = src.target_role_id;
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
			if ( src.dim_guild != "" ) {
				dest.dim_guild = src.dim_guild;
			}
			if ( src.guild_place != 0 ) {
				dest.guild_place = src.guild_place;
			}
		}
	}
}
