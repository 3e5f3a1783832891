/*
 * Transfers tbllog_user_friend values from src to dest: Copy takes all nine fields, while Merge
 * takes only fields that are non-zero or, for device, non-empty in src.
 */
namespace game_common.net_msg
{
	public class tbllog_user_friendHelper
	{
		/// <summary>
		/// Unconditional, so friend and black counts of 0 in src reach dest as 0.
		/// </summary>
		public static void Copy(tbllog_user_friend dest, tbllog_user_friend src)
		{
			dest.id = src.id;
			dest.opt_role_id = src.opt_role_id;
			dest.role_id = src.role_id;
			dest.opt = src.opt;
			dest.opt_role_friend_number = src.opt_role_friend_number;
			dest.opt_role_black_number = src.opt_role_black_number;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.device = src.device;
		}
		/// <summary>
		/// Counts follow the non-zero rule: a dest.opt_role_black_number of 2 stays 2 when src
		/// holds 0, so Merge cannot record a count that dropped to zero.
		/// </summary>
		public static void Merge(tbllog_user_friend dest, tbllog_user_friend src)
		{
			if (src.id != 0u)
			{
				dest.id = src.id;
			}
			if (src.opt_role_id != 0)
			{
				dest.opt_role_id = src.opt_role_id;
			}
			if (src.role_id != 0)
			{
				dest.role_id = src.role_id;
			}
			if (src.opt != 0u)
			{
				dest.opt = src.opt;
			}
			if (src.opt_role_friend_number != 0)
			{
				dest.opt_role_friend_number = src.opt_role_friend_number;
			}
			if (src.opt_role_black_number != 0)
			{
				dest.opt_role_black_number = src.opt_role_black_number;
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
