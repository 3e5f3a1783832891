/*
 * Transfers tbllog_guild values from src to dest: Copy takes all eleven fields, while Merge takes
 * a field only if src holds a non-zero number or a non-empty string for it.
 */
namespace game_common.net_msg
{
	public class tbllog_guildHelper
	{
		/// <summary>
		/// Overwrites dest completely, zeros and empty strings included.
		/// </summary>
		public static void Copy(tbllog_guild dest, tbllog_guild src)
		{
			dest.id = src.id;
			dest.member_role_id = src.member_role_id;
			dest.opt_role_id = src.opt_role_id;
			dest.guild_id = src.guild_id;
			dest.guild_name = src.guild_name;
			dest.opt = src.opt;
			dest.score = src.score;
			dest.contibution = src.contibution;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.device = src.device;
		}
		/// <summary>
		/// score and contibution follow the same non-zero rule: a dest score of 50 stays 50 when
		/// src has 0, so a score of zero cannot be merged in.
		/// </summary>
		public static void Merge(tbllog_guild dest, tbllog_guild src)
		{
			if (src.id != 0u)
			{
				dest.id = src.id;
			}
			if (src.member_role_id != 0)
			{
				dest.member_role_id = src.member_role_id;
			}
			if (src.opt_role_id != 0)
			{
				dest.opt_role_id = src.opt_role_id;
			}
			if (src.guild_id != 0)
			{
				dest.guild_id = src.guild_id;
			}
			if (src.guild_name != "")
			{
				dest.guild_name = src.guild_name;
			}
			if (src.opt != 0u)
			{
				dest.opt = src.opt;
			}
			if (src.score != 0)
			{
				dest.score = src.score;
			}
			if (src.contibution != 0)
			{
				dest.contibution = src.contibution;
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
