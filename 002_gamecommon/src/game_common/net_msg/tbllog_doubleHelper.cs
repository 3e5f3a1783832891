/*
 * Copy and Merge for tbllog_double: Copy assigns all nine fields from src, while Merge assigns
 * only those that are non-zero or, for device, non-empty.
 */
namespace game_common.net_msg
{
	public class tbllog_doubleHelper
	{
		/// <summary>
		/// All nine fields are overwritten, zeros included.
		/// </summary>
		public static void Copy(tbllog_double dest, tbllog_double src)
		{
			dest.id = src.id;
			dest.role_id_1 = src.role_id_1;
			dest.role_id_2 = src.role_id_2;
			dest.start_time = src.start_time;
			dest.end_time = src.end_time;
			dest.gains = src.gains;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.device = src.device;
		}
		/// <summary>
		/// start_time and end_time are merged separately, so a src with a new start_time and an
		/// end_time of 0 replaces dest's start_time but keeps dest's end_time.
		/// </summary>
		public static void Merge(tbllog_double dest, tbllog_double src)
		{
			if (src.id != 0u)
			{
				dest.id = src.id;
			}
			if (src.role_id_1 != 0)
			{
				dest.role_id_1 = src.role_id_1;
			}
			if (src.role_id_2 != 0)
			{
				dest.role_id_2 = src.role_id_2;
			}
			if (src.start_time != 0)
			{
				dest.start_time = src.start_time;
			}
			if (src.end_time != 0)
			{
				dest.end_time = src.end_time;
			}
			if (src.gains != 0)
			{
				dest.gains = src.gains;
			}
			if (src.happend_time != 0)
			{
				dest.happend_time = src.happend_time;
			}
			if (src.log_time != 0)
			{
				dest.log_time = src.log_time;
			}
			if (src.device != "")
			{
				dest.device = src.device;
			}
		}
	}
}
