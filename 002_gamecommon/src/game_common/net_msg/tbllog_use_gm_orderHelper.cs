/*
 * Copies the six fields of tbllog_use_gm_order from src to dest: fully in Copy, and in Merge only
 * where src's value is not 0 or "".
 */
namespace game_common.net_msg
{
	public class tbllog_use_gm_orderHelper
	{
		public static void Copy(tbllog_use_gm_order dest, tbllog_use_gm_order src)
		{
			dest.id = src.id;
			dest.role_id = src.role_id;
			dest.role_name = src.role_name;
			dest.log_time = src.log_time;
			dest.order_msg = src.order_msg;
			dest.device = src.device;
		}
		/// <summary>
		/// An empty src order_msg leaves dest's order_msg unchanged rather than clearing it, and
		/// the same holds for role_name and device.
		/// </summary>
		public static void Merge(tbllog_use_gm_order dest, tbllog_use_gm_order src)
		{
			if (src.id != 0u)
			{
				dest.id = src.id;
			}
			if (src.role_id != 0u)
			{
				dest.role_id = src.role_id;
			}
			if (src.role_name != "")
			{
				dest.role_name = src.role_name;
			}
			if (src.log_time != 0)
			{
				dest.log_time = src.log_time;
			}
			if (src.order_msg != "")
			{
				dest.order_msg = src.order_msg;
			}
			if (src.device != "")
			{
				dest.device = src.device;
			}
		}
	}
}
