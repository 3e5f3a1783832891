/*
 * Copies tbllog_break_law_inform values from src to dest. Copy covers all eight fields; Merge
 * covers only fields src holds as non-zero numbers or non-empty strings.
 */
namespace game_common.net_msg
{
	public class tbllog_break_law_informHelper
	{
		/// <summary>
		/// Every field is overwritten, including ones that are 0 or empty in src.
		/// </summary>
		public static void Copy(tbllog_break_law_inform dest, tbllog_break_law_inform src)
		{
			dest.id = src.id;
			dest.break_law_uid = src.break_law_uid;
			dest.break_law_id = src.break_law_id;
			dest.informer_id = src.informer_id;
			dest.type = src.type;
			dest.reason_id = src.reason_id;
			dest.context = src.context;
			dest.log_time = src.log_time;
		}
		/// <summary>
		/// Checks run independently per field, so src may supply just context and log_time while
		/// dest keeps its other six values.
		/// </summary>
		public static void Merge(tbllog_break_law_inform dest, tbllog_break_law_inform src)
		{
			if (src.id != 0u)
			{
				dest.id = src.id;
			}
			if (src.break_law_uid != "")
			{
				dest.break_law_uid = src.break_law_uid;
			}
			if (src.break_law_id != 0)
			{
				dest.break_law_id = src.break_law_id;
			}
			if (src.informer_id != 0)
			{
				dest.informer_id = src.informer_id;
			}
			if (src.type != 0)
			{
				dest.type = src.type;
			}
			if (src.reason_id != 0)
			{
				dest.reason_id = src.reason_id;
			}
			if (src.context != "")
			{
				dest.context = src.context;
			}
			if (src.log_time != 0)
			{
				dest.log_time = src.log_time;
			}
		}
	}
}
