/*
 * Copies or merges tbllog_map_online values field by field. Copy overwrites unconditionally, while
 * Merge keeps dest's value wherever src has 0 or "".
 */
using game_common;
using ProtoBuf;
using UnityEngine;

namespace game_common.net_msg
{
	public class tbllog_map_onlineHelper 
	{
		public static void Copy ( tbllog_map_online dest, tbllog_map_online src )
		{
			dest.id = src.id;
			dest.platform = src.platform;
			dest.map_id = src.map_id;
			dest.player_num = src.player_num;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.device = src.device;
		}
		
		public static void Merge ( tbllog_map_online dest, tbllog_map_online src )
		{
			if ( src.id != 0 ) {
				dest.id = src.id;
			}
			if ( src.platform != "" ) {
				dest.platform = src.platform;
			}
			if ( src.map_id != 0 ) {
				dest.map_id = src.map_id;
			}
			// A player_num of 0 in src leaves dest's count as it is, so setting the count to 0
			// needs Copy.
			if ( src.player_num != 0 ) {
				dest.player_num = src.player_num;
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
