/*
 * Copies tbllog_merry values from src to dest: all seven fields with Copy, or with Merge only the
 * fields that are not 0 or "" in src.
 */
namespace game_common.net_msg
{
	public class tbllog_merryHelper
	{
		public static void Copy(tbllog_merry dest, tbllog_merry src)
		{
			dest.id = src.id;
			dest.man_role_id = src.man_role_id;
			dest.woman_role_id = src.woman_role_id;
			dest.opt = src.opt;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.device = src.device;
		}
		/// <summary>
		/// man_role_id and woman_role_id are merged independently, so src may update one and leave
		/// dest's other in place.
		/// </summary>
		public static void Merge(tbllog_merry dest, tbllog_merry src)
		{
			if (src.id != 0u)
			{
				dest.id = src.id;
			}
			if (src.man_role_id != 0)
			{
				dest.man_role_id = src.man_role_id;
			}
			if (src.woman_role_id != 0)
			{
				dest.woman_role_id = src.woman_role_id;
			}
			if (src.opt != 0u)
			{
				dest.opt = src.opt;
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
