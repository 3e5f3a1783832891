/*
 * Transfers tbllog_tnp values from src to dest: Copy assigns all eight fields unconditionally,
 * while Merge assigns them only where src holds a non-zero number or a non-empty device.
 */
namespace game_common.net_msg
{
	public class tbllog_tnpHelper
	{
		/// <summary>
		/// dest takes every src value, including zero counts.
		/// </summary>
		public static void Copy(tbllog_tnp dest, tbllog_tnp src)
		{
			dest.id = src.id;
			dest.teacher_role_id = src.teacher_role_id;
			dest.pupil_role_id = src.pupil_role_id;
			dest.use_item_id = src.use_item_id;
			dest.use_item_number = src.use_item_number;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.device = src.device;
		}
		/// <summary>
		/// use_item_id and use_item_number are merged separately, so a src with item 9 and number 0
		/// changes the item but keeps dest's old number.
		/// </summary>
		public static void Merge(tbllog_tnp dest, tbllog_tnp src)
		{
			if (src.id != 0u)
			{
				dest.id = src.id;
			}
			if (src.teacher_role_id != 0)
			{
				dest.teacher_role_id = src.teacher_role_id;
			}
			if (src.pupil_role_id != 0)
			{
				dest.pupil_role_id = src.pupil_role_id;
			}
			if (src.use_item_id != 0)
			{
				dest.use_item_id = src.use_item_id;
			}
			if (src.use_item_number != 0)
			{
				dest.use_item_number = src.use_item_number;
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
