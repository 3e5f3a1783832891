/*
 * Gives tbllog_event a full field-by-field Copy and a Merge that takes only source fields holding
 * a non-default value. Numeric fields are tested against 0 and string fields against "", so each
 * field's kind shows in its test. Both methods visit the same fields in the same order and create
 * no objects, so a null dest throws.
 */
namespace game_common.net_msg
{
    public class tbllog_eventHelper
    {
        /// <summary>
        /// Every field is assigned, so afterwards dest matches src on all of these fields,
        /// including the zeros and empty strings that Merge would skip.
        /// </summary>
        public static void Copy(tbllog_event dest, tbllog_event src)
        {
            dest.id = src.id;
            dest.role_id = src.role_id;
            dest.platform = src.platform;
            dest.account_name = src.account_name;
            dest.event_id = src.event_id;
            dest.user_ip = src.user_ip;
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
        /// Merge cannot reset a field: if dest.event_id is 5 and src.event_id is 0, dest keeps 5,
        /// and an empty src.os leaves dest.os untouched. A null source string is not equal to "",
        /// so it is assigned.
        /// </summary>
        public static void Merge(tbllog_event dest, tbllog_event src)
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
            if (src.event_id != 0)
            {
                dest.event_id = src.event_id;
            }
            if (src.user_ip != "")
            {
                dest.user_ip = src.user_ip;
            }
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
            // Both time fields use the zero test, so a source with happend_time 0 keeps dest's
            // existing happend_time.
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
