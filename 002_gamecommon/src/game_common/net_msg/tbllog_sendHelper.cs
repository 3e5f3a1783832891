/*
 * Transfers tbllog_send values from src to dest: Copy assigns all nine fields, while Merge assigns
 * only non-zero numbers and a non-empty device.
 */
namespace game_common.net_msg
{
	public class tbllog_sendHelper
	{
		/// <summary>
		/// Every field is taken from src as is, zero values included.
		/// </summary>
		public static void Copy(tbllog_send dest, tbllog_send src)
		{
			dest.id = src.id;
			dest.gain_role_id = src.gain_role_id;
			dest.send_role_id = src.send_role_id;
			dest.gain_role_remain = src.gain_role_remain;
			dest.activity_id = src.activity_id;
			dest.type = src.type;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.device = src.device;
		}
		/// <summary>
		/// gain_role_remain is merged only when non-zero: dest at 8 stays 8 if src holds 0, so a
		/// src whose gain_role_remain is 0 cannot pass that 0 to dest.
		/// </summary>
		public static void Merge(tbllog_send dest, tbllog_send src)
		{
			if (src.id != 0u)
			{
				dest.id = src.id;
			}
			if (src.gain_role_id != 0)
			{
				dest.gain_role_id = src.gain_role_id;
			}
			if (src.send_role_id != 0)
			{
				dest.send_role_id = src.send_role_id;
			}
			if (src.gain_role_remain != 0)
			{
				dest.gain_role_remain = src.gain_role_remain;
			}
			if (src.activity_id != 0)
			{
				dest.activity_id = src.activity_id;
			}
			if (src.type != 0u)
			{
				dest.type = src.type;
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
