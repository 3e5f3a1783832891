/*
 * Copies or merges tbllog_level_up fields, which mix numeric values (last_level, current_level,
 * last_exp, current_exp and the time fields) with string fields. Copy assigns all of them. Merge
 * assigns only those that differ from 0 or "".
 */
namespace game_common.net_msg
{
    public class tbllog_level_upHelper
    {
        /// <summary>
        /// Every field is assigned, so zeros and empty strings in src overwrite dest here, unlike
        /// in Merge.
        /// </summary>
        public static void Copy(tbllog_level_up dest, tbllog_level_up src)
        {
            dest.id = src.id;
            dest.role_id = src.role_id;
            dest.platform = src.platform;
            dest.account_name = src.account_name;
            dest.last_level = src.last_level;
            dest.current_level = src.current_level;
            dest.last_exp = src.last_exp;
            dest.current_exp = src.current_exp;
            dest.happend_time = src.happend_time;
            dest.log_time = src.log_time;
            dest.device = src.device;
            dest.role_name = src.role_name;
        }

        public static void Merge(tbllog_level_up dest, tbllog_level_up src)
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
            // The last and current values are merged independently. For example, a src with
            // current_level 12 and last_level 0 sets dest.current_level to 12 but keeps
            // dest.last_level as it was.
            if (src.last_level != 0)
            {
                dest.last_level = src.last_level;
            }
            if (src.current_level != 0)
            {
                dest.current_level = src.current_level;
            }
            if (src.last_exp != 0)
            {
                dest.last_exp = src.last_exp;
            }
            if (src.current_exp != 0)
            {
                dest.current_exp = src.current_exp;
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
            if (src.role_name != "")
            {
                dest.role_name = src.role_name;
            }
        }
    }
}
