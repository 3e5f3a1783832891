/*
 * Copy and Merge for tbllog_box: Copy writes all twelve fields of src into dest, while Merge
 * writes only those src fields that are not 0 and not "", so it fills in values rather than resets
 * them.
 */
namespace game_common.net_msg
{
	public class tbllog_boxHelper
	{
		/// <summary>
		/// No checks: every field, zero or empty, is taken from src.
		/// </summary>
		public static void Copy(tbllog_box dest, tbllog_box src)
		{
			dest.id = src.id;
			dest.role_id = src.role_id;
			dest.platform = src.platform;
			dest.account_name = src.account_name;
			dest.box_type = src.box_type;
			dest.item_id = src.item_id;
			dest.item_number = src.item_number;
			dest.money_type = src.money_type;
			dest.amount = src.amount;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.device = src.device;
		}
		/// <summary>
		/// amount is merged only when non-zero, so a src amount of 0 leaves a dest.amount of, say,
		/// 100 as it is rather than clearing it.
		/// </summary>
		public static void Merge(tbllog_box dest, tbllog_box src)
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
			if (src.box_type != 0)
			{
				dest.box_type = src.box_type;
			}
			if (src.item_id != 0)
			{
				dest.item_id = src.item_id;
			}
			if (src.item_number != 0)
			{
				dest.item_number = src.item_number;
			}
			if (src.money_type != 0)
			{
				dest.money_type = src.money_type;
			}
			if (src.amount != 0)
			{
				dest.amount = src.amount;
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
