/*
 * Transfers tbllog_complaints values from src to dest. Copy assigns all twenty-eight fields
 * unconditionally. Merge assigns a field only when src holds a non-zero number or a non-empty
 * string, so dest keeps its own value wherever src is 0 or "". The two methods share no state and
 * each writes dest only.
 */
namespace game_common.net_msg
{
	public class tbllog_complaintsHelper
	{
		/// <summary>
		/// After the call dest equals src in each field, including counters such as reply_cnts that
		/// are 0 in src.
		/// </summary>
		public static void Copy(tbllog_complaints dest, tbllog_complaints src)
		{
			dest.id = src.id;
			dest.platform = src.platform;
			dest.complaint_id = src.complaint_id;
			dest.role_id = src.role_id;
			dest.role_name = src.role_name;
			dest.game_abbrv = src.game_abbrv;
			dest.sid = src.sid;
			dest.complaint_type = src.complaint_type;
			dest.complaint_title = src.complaint_title;
			dest.complaint_content = src.complaint_content;
			dest.complaint_time = src.complaint_time;
			dest.internal_id = src.internal_id;
			dest.reply_cnts = src.reply_cnts;
			dest.user_ip = src.user_ip;
			dest.agent = src.agent;
			dest.pay_amount = src.pay_amount;
			dest.qq_acount = src.qq_acount;
			dest.dim_level = src.dim_level;
			dest.evaluate = src.evaluate;
			dest.sync_number = src.sync_number;
			dest.last_reply_time = src.last_reply_time;
			dest.is_spam = src.is_spam;
			dest.spam_reporter = src.spam_reporter;
			dest.spam_time = src.spam_time;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.account_name = src.account_name;
			dest.device = src.device;
		}
		/// <summary>
		/// Each of the twenty-eight checks stands alone, and the order of the assignments does not
		/// matter because no field is computed from another.
		/// </summary>
		public static void Merge(tbllog_complaints dest, tbllog_complaints src)
		{
			if (src.id != 0u)
			{
				dest.id = src.id;
			}
			if (src.platform != "")
			{
				dest.platform = src.platform;
			}
			if (src.complaint_id != 0)
			{
				dest.complaint_id = src.complaint_id;
			}
			if (src.role_id != 0)
			{
				dest.role_id = src.role_id;
			}
			if (src.role_name != "")
			{
				dest.role_name = src.role_name;
			}
			if (src.game_abbrv != "")
			{
				dest.game_abbrv = src.game_abbrv;
			}
			if (src.sid != "")
			{
				dest.sid = src.sid;
			}
			if (src.complaint_type != 0)
			{
				dest.complaint_type = src.complaint_type;
			}
			if (src.complaint_title != "")
			{
				dest.complaint_title = src.complaint_title;
			}
			if (src.complaint_content != "")
			{
				dest.complaint_content = src.complaint_content;
			}
			if (src.complaint_time != 0)
			{
				dest.complaint_time = src.complaint_time;
			}
			if (src.internal_id != 0)
			{
				dest.internal_id = src.internal_id;
			}
			// A src reply_cnts of 0 leaves dest's count alone: dest at 3 stays 3, while src at 4
			// turns it into 4.
			if (src.reply_cnts != 0)
			{
				dest.reply_cnts = src.reply_cnts;
			}
			if (src.user_ip != "")
			{
				dest.user_ip = src.user_ip;
			}
			if (src.agent != "")
			{
				dest.agent = src.agent;
			}
			if (src.pay_amount != 0)
			{
				dest.pay_amount = src.pay_amount;
			}
			if (src.qq_acount != 0)
			{
				dest.qq_acount = src.qq_acount;
			}
			if (src.dim_level != 0)
			{
				dest.dim_level = src.dim_level;
			}
			if (src.evaluate != 0)
			{
				dest.evaluate = src.evaluate;
			}
			if (src.sync_number != 0)
			{
				dest.sync_number = src.sync_number;
			}
			if (src.last_reply_time != 0)
			{
				dest.last_reply_time = src.last_reply_time;
			}
			// Since only non-zero values are taken, Merge can set is_spam but cannot clear it back
			// to 0; doing that needs Copy or a direct assignment.
			if (src.is_spam != 0)
			{
				dest.is_spam = src.is_spam;
			}
			if (src.spam_reporter != "")
			{
				dest.spam_reporter = src.spam_reporter;
			}
			if (src.spam_time != 0)
			{
				dest.spam_time = src.spam_time;
			}
			if (src.happend_time != 0)
			{
				dest.happend_time = src.happend_time;
			}
			if (src.log_time != 0)
			{
				dest.log_time = src.log_time;
			}
			// account_name and device are checked last, but their place in the sequence has no
			// effect on the result.
			if (src.account_name != "")
			{
				dest.account_name = src.account_name;
			}
			if (src.device != "")
			{
				dest.device = src.device;
			}
		}
	}
}
