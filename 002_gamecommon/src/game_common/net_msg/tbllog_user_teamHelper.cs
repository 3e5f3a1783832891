/*
 * Transfers tbllog_user_team values from src to dest. Copy assigns all twelve fields. Merge
 * assigns a field only when src holds a non-zero number or a non-empty device, so dest keeps its
 * value elsewhere.
 */
namespace game_common.net_msg
{
	public class tbllog_user_teamHelper
	{
		/// <summary>
		/// Afterwards dest matches src in every field, a zero player_num included.
		/// </summary>
		public static void Copy(tbllog_user_team dest, tbllog_user_team src)
		{
			dest.id = src.id;
			dest.role_id = src.role_id;
			dest.team_id = src.team_id;
			dest.team_type_id = src.team_type_id;
			dest.leader_role_id = src.leader_role_id;
			dest.opt = src.opt;
			dest.player_num = src.player_num;
			dest.task_id = src.task_id;
			dest.time_duration = src.time_duration;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.device = src.device;
		}
		/// <summary>
		/// Each check is independent: with a src player_num of 4 and a task_id of 0,
		/// dest.player_num becomes 4 while dest.task_id keeps its earlier value.
		/// </summary>
		public static void Merge(tbllog_user_team dest, tbllog_user_team src)
		{
			if (src.id != 0u)
			{
				dest.id = src.id;
			}
			if (src.role_id != 0u)
			{
				dest.role_id = src.role_id;
			}
			if (src.team_id != 0)
			{
				dest.team_id = src.team_id;
			}
			if (src.team_type_id != 0)
			{
				dest.team_type_id = src.team_type_id;
			}
			if (src.leader_role_id != 0)
			{
				dest.leader_role_id = src.leader_role_id;
			}
			if (src.opt != 0u)
			{
				dest.opt = src.opt;
			}
			if (src.player_num != 0)
			{
				dest.player_num = src.player_num;
			}
			if (src.task_id != 0)
			{
				dest.task_id = src.task_id;
			}
			if (src.time_duration != 0)
			{
				dest.time_duration = src.time_duration;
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
