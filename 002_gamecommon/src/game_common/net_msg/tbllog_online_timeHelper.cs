/*
 * Transfers the six fields of tbllog_online_time from src to dest: all of them in Copy, only the
 * non-zero or non-empty ones in Merge.
 */
namespace game_common.net_msg
{
	public class tbllog_online_timeHelper
	{
		public static void Copy(tbllog_online_time dest, tbllog_online_time src)
		{
			dest.id = src.id;
			dest.role_id = src.role_id;
			dest.platform = src.platform;
			dest.account_name = src.account_name;
			dest.time_duration = src.time_duration;
			dest.log_time = src.log_time;
		}
		/// <summary>
		/// A src time_duration of 0 keeps dest's duration, so 300 stays 300 instead of being
		/// cleared.
		/// </summary>
		public static void Merge(tbllog_online_time dest, tbllog_online_time src)
		{
			if (src.id != 0u)
			{
				dest.id = src.id;
			}
			if (src.role_id != 0u)
			{
				dest.role_id = src.role_id;
			}
			if (src.platform != "")
			{
				dest.platform = src.platform;
			}
			if (src.account_name != "")
			{
				dest.account_name = src.account_name;
			}
			if (src.time_duration != 0)
			{
				dest.time_duration = src.time_duration;
			}
			if (src.log_time != 0)
			{
				dest.log_time = src.log_time;
			}
		}
	}
}
