/*
 * Transfers the values of one t_log_report onto another in two ways. Copy overwrites every field
 * of dest with the one in src. Merge overwrites only the fields whose src value is non-zero or a
 * non-empty string. Both write dest only, read nothing back from it and keep no state, so either
 * can be called at any time and in any order.
 */
namespace game_common.net_msg
{
	public class t_log_reportHelper
	{
		/// <summary>
		/// Plain overwrite: zeros and empty strings in src are copied too, so dest ends up matching
		/// src in each listed field.
		/// </summary>
		public static void Copy(t_log_report dest, t_log_report src)
		{
			dest.id = src.id;
			dest.server = src.server;
			dest.platform = src.platform;
			dest.report_id = src.report_id;
			dest.report_name = src.report_name;
			dest.report_account = src.report_account;
			dest.be_report_id = src.be_report_id;
			dest.be_report_name = src.be_report_name;
			dest.be_report_account = src.be_report_account;
			dest.report_sys_type = src.report_sys_type;
			dest.sys_uid = src.sys_uid;
			dest.report_type = src.report_type;
			dest.add_describe = src.add_describe;
			dest.proof = src.proof;
			dest.proof2 = src.proof2;
			dest.proof3 = src.proof3;
			dest.report_time = src.report_time;
			dest.log_time = src.log_time;
		}
		/// <summary>
		/// A zero or "" in src means leave dest alone. If dest.report_id is 5, a src value of 0
		/// keeps 5 and a value of 7 sets 7, so Merge can never reset a field to zero or empty.
		/// </summary>
		public static void Merge(t_log_report dest, t_log_report src)
		{
			if (src.id != 0u)
			{
				dest.id = src.id;
			}
			if (src.server != "")
			{
				dest.server = src.server;
			}
			if (src.platform != "")
			{
				dest.platform = src.platform;
			}
			if (src.report_id != 0)
			{
				dest.report_id = src.report_id;
			}
			if (src.report_name != "")
			{
				dest.report_name = src.report_name;
			}
			if (src.report_account != "")
			{
				dest.report_account = src.report_account;
			}
			if (src.be_report_id != 0)
			{
				dest.be_report_id = src.be_report_id;
			}
			if (src.be_report_name != "")
			{
				dest.be_report_name = src.be_report_name;
			}
			if (src.be_report_account != "")
			{
				dest.be_report_account = src.be_report_account;
			}
			if (src.report_sys_type != 0)
			{
				dest.report_sys_type = src.report_sys_type;
			}
			if (src.sys_uid != "")
			{
				dest.sys_uid = src.sys_uid;
			}
			if (src.report_type != 0)
			{
				dest.report_type = src.report_type;
			}
			if (src.add_describe != "")
			{
				dest.add_describe = src.add_describe;
			}
			if (src.proof != "")
			{
				dest.proof = src.proof;
			}
			if (src.proof2 != "")
			{
				dest.proof2 = src.proof2;
			}
			if (src.proof3 != "")
			{
				dest.proof3 = src.proof3;
			}
			if (src.report_time != 0)
			{
				dest.report_time = src.report_time;
			}
			if (src.log_time != 0)
			{
				dest.log_time = src.log_time;
			}
		}
	}
}
