/*
 * Transfers tbllog_competition values between two objects with no shared state: Copy takes all
 * eight fields, while Merge takes only non-zero numbers and a non-empty device.
 */
namespace game_common.net_msg
{
	public class tbllog_competitionHelper
	{
		/// <summary>
		/// Unconditional, so a winner_role_id of 0 in src is written to dest too.
		/// </summary>
		public static void Copy(tbllog_competition dest, tbllog_competition src)
		{
			dest.id = src.id;
			dest.challenger_role_id = src.challenger_role_id;
			dest.receive_role_id = src.receive_role_id;
			dest.gains = src.gains;
			dest.winner_role_id = src.winner_role_id;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.device = src.device;
		}
		/// <summary>
		/// Merge treats 0 as unset: a dest.winner_role_id of 12 survives a src value of 0 but
		/// becomes 15 if src holds 15.
		/// </summary>
		public static void Merge(tbllog_competition dest, tbllog_competition src)
		{
			if (src.id != 0u)
			{
				dest.id = src.id;
			}
			if (src.challenger_role_id != 0)
			{
				dest.challenger_role_id = src.challenger_role_id;
			}
			if (src.receive_role_id != 0)
			{
				dest.receive_role_id = src.receive_role_id;
			}
			if (src.gains != 0)
			{
				dest.gains = src.gains;
			}
			if (src.winner_role_id != 0)
			{
				dest.winner_role_id = src.winner_role_id;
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
