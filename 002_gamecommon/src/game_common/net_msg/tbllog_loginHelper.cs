/*
 * Gives tbllog_login a Copy that assigns every field and a Merge that assigns a field only when
 * the source holds something other than 0 or "". Both methods walk the same fields in the same
 * order and allocate nothing, so dest must already exist.
 */
namespace game_common.net_msg
{
    public class tbllog_loginHelper
    {
        /// <summary>
        /// Copy brings over zero and empty values too, so it is the way to make dest match src
        /// exactly, including clearing fields.
        /// </summary>
        public static void Copy(tbllog_login dest, tbllog_login src)
        {
            dest.id = src.id;
            dest.role_id = src.role_id;
            dest.platform = src.platform;
            dest.account_name = src.account_name;
            dest.dim_level = src.dim_level;
            dest.user_ip = src.user_ip;
            dest.login_map_id = src.login_map_id;
            dest.did = src.did;
            dest.game_version = src.game_version;
            dest.os = src.os;
            dest.os_version = src.os_version;
            dest.device_name = src.device_name;
            dest.device_type = src.device_type;
            dest.screen = src.screen;
            dest.mno = src.mno;
            dest.nm = src.nm;
            dest.happend_time = src.happend_time;
            dest.log_time = src.log_time;
            dest.device = src.device;
        }

        /// <summary>
        /// Fields are independent: a src carrying only login_map_id 7 and dim_level 0 changes
        /// dest.login_map_id to 7 and leaves dest.dim_level alone. A null source string is not
        /// equal to "", so it is assigned.
        /// </summary>
        public static void Merge(tbllog_login dest, tbllog_login src)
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
            if (src.dim_level != 0)
            {
                dest.dim_level = src.dim_level;
            }
            if (src.user_ip != "")
            {
                dest.user_ip = src.user_ip;
            }
            if (src.login_map_id != 0)
            {
                dest.login_map_id = src.login_map_id;
            }
            // Each string field from did through nm merges only when non-empty, so a partly filled
            // src updates just the fields it carries.
            if (src.did != "")
            {
                dest.did = src.did;
            }
            if (src.game_version != "")
            {
                dest.game_version = src.game_version;
            }
            if (src.os != "")
            {
                dest.os = src.os;
            }
            if (src.os_version != "")
            {
                dest.os_version = src.os_version;
            }
            if (src.device_name != "")
            {
                dest.device_name = src.device_name;
            }
            if (src.device_type != "")
            {
                dest.device_type = src.device_type;
            }
            if (src.screen != "")
            {
                dest.screen = src.screen;
            }
            if (src.mno != "")
            {
                dest.mno = src.mno;
            }
            if (src.nm != "")
            {
                dest.nm = src.nm;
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
