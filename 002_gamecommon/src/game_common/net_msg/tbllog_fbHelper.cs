/*
 * Copies or merges tbllog_fb values field by field. Copy overwrites every listed field of dest.
 * Merge keeps dest's value wherever src has 0 or "", and replaces it otherwise.
 */
using game_common;
using ProtoBuf;
using UnityEngine;

namespace game_common.net_msg
{
	public class tbllog_fbHelper 
	{
		public static void Copy ( tbllog_fb dest, tbllog_fb src )
		{
			dest.id = src.id;
			dest.role_id = src.role_id;
			dest.platform = src.platform;
			dest.account_name = src.account_name;
			dest.fb_id = src.fb_id;
			dest.dim_level = src.dim_level;
			dest.fb_level = src.fb_level;
			dest.status = src.status;
			dest.death_cnt = src.death_cnt;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.device = src.device;
		}
		
		public static void Merge ( tbllog_fb dest, tbllog_fb src )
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
			if ( src.fb_id != 0 ) {
				dest.fb_id = src.fb_id;
			}
			if ( src.dim_level != 0 ) {
				dest.dim_level = src.dim_level;
			}
			if ( src.fb_level != 0 ) {
				dest.fb_level = src.fb_level;
			}
			if ( src.status != 0 ) {
				dest.status = src.status;
			}
			// Counts are replaced, not added. For example, dest.death_cnt 2 with src 0 stays 2,
			// while src 1 gives 1.
			if ( src.death_cnt != 0 ) {
				dest.death_cnt = src.death_cnt;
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
