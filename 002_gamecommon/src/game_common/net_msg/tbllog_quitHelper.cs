/*
 * Gives tbllog_quit a full field-by-field Copy and a Merge that takes only source fields other
 * than 0 or "". String fields such as logout_ip and msg are compared with "", and numeric fields
 * such as levels, times, map and reason ids are compared with 0. Neither method allocates, so dest
 * must already exist.
 */
namespace game_common.net_msg
{
    public class tbllog_quitHelper
    {
        /// <summary>
        /// Every field is assigned, so zero or empty values in src replace dest's values here.
        /// </summary>
        public static void Copy(tbllog_quit dest, tbllog_quit src)
        {
            dest.id = src.id;
            dest.role_id = src.role_id;
            dest.platform = src.platform;
            dest.account_name = src.account_name;
            dest.login_level = src.login_level;
            dest.logout_level = src.logout_level;
            dest.logout_ip = src.logout_ip;
            dest.login_time = src.login_time;
            dest.logout_time = src.logout_time;
            dest.time_duration = src.time_duration;
            dest.logout_map_id = src.logout_map_id;
            dest.reason_id = src.reason_id;
            dest.msg = src.msg;
            dest.did = src.did;
            dest.game_version = src.game_version;
            dest.happend_time = src.happend_time;
            dest.log_time = src.log_time;
            dest.device = src.device;
        }

        /// <summary>
        /// Merge cannot clear a field: if dest.reason_id is 3 and src.reason_id is 0, dest keeps 3,
        /// and an empty src.msg leaves dest.msg as it was. A null source string is not equal to "",
        /// so it is assigned.
        /// </summary>
        public static void Merge(tbllog_quit dest, tbllog_quit src)
        {
            if (src.id != 0)
            {
                dest.id = src.id;
            }
            if (src.role_id != 0)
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
            if (src.login_level != 0)
            {
                dest.login_level = src.login_level;
            }
            if (src.logout_level != 0)
            {
                dest.logout_level = src.logout_level;
            }
            if (src.logout_ip != "")
            {
                dest.logout_ip = src.logout_ip;
            }
            if (src.login_time != 0)
            {
                dest.login_time = src.login_time;
            }
            if (src.logout_time != 0)
            {
                dest.logout_time = src.logout_time;
            }
            // time_duration is merged on its own rather than derived from login_time and
            // logout_time, so a src with only the two times set leaves dest.time_duration
            // unchanged.
            if (src.time_duration != 0)
            {
                dest.time_duration = src.time_duration;
            }
            if (src.logout_map_id != 0)
            {
                dest.logout_map_id = src.logout_map_id;
            }
            if (src.reason_id != 0)
            {
                dest.reason_id = src.reason_id;
            }
            if (src.msg != "")
            {
                dest.msg = src.msg;
            }
            if (src.did != "")
            {
                dest.did = src.did;
            }
            if (src.game_version != "")
            {
                dest.game_version = src.game_version;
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
