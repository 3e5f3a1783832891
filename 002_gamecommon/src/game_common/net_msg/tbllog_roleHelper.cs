/*
 * Copies or merges tbllog_role fields. Copy assigns every field. Merge assigns a field only when
 * the source value differs from 0 for numbers or "" for strings. Both methods walk the same fields
 * in the same order and allocate nothing.
 */
namespace game_common.net_msg
{
    public class tbllog_roleHelper
    {
        public static void Copy(tbllog_role dest, tbllog_role src)
        {
            dest.id = src.id;
            dest.role_id = src.role_id;
            dest.role_name = src.role_name;
            dest.platform = src.platform;
            dest.account_name = src.account_name;
            dest.user_ip = src.user_ip;
            dest.dim_prof = src.dim_prof;
            dest.dim_sex = src.dim_sex;
            dest.did = src.did;
            dest.game_version = src.game_version;
            dest.happend_time = src.happend_time;
            dest.log_time = src.log_time;
            dest.device = src.device;
        }

        /// <summary>
        /// A partly filled src updates only what it carries. For example, a src with role_name "B"
        /// and role_id 0 renames dest but keeps dest.role_id. A null source string is not equal to
        /// "", so it is assigned.
        /// </summary>
        public static void Merge(tbllog_role dest, tbllog_role src)
        {
            if (src.id != 0)
            {
                dest.id = src.id;
            }
            if (src.role_id != 0)
            {
                dest.role_id = src.role_id;
            }
            if (src.role_name != "")
            {
                dest.role_name = src.role_name;
            }
            if (src.platform != "")
            {
                dest.platform = src.platform;
            }
            if (src.account_name != "")
            {
                dest.account_name = src.account_name;
            }
            if (src.user_ip != "")
            {
                dest.user_ip = src.user_ip;
            }
            // dim_prof and dim_sex are numeric and use the zero test, so a value of 0 in src is
            // treated as unset and never copied by Merge.
            if (src.dim_prof != 0)
            {
                dest.dim_prof = src.dim_prof;
            }
            if (src.dim_sex != 0)
            {
                dest.dim_sex = src.dim_sex;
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
