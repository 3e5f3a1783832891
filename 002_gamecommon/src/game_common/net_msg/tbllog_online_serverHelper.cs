/*
 * Copies or merges tbllog_online_server fields in the same pattern as tbllog_onlineHelper, with
 * server_id as an extra numeric field. Copy assigns all the fields. Merge assigns only source
 * values other than 0 or "".
 */
namespace game_common.net_msg
{
    public class tbllog_online_serverHelper
    {
        public static void Copy(tbllog_online_server dest, tbllog_online_server src)
        {
            dest.id = src.id;
            dest.platform = src.platform;
            dest.people = src.people;
            dest.device_cnt = src.device_cnt;
            dest.happend_time = src.happend_time;
            dest.log_time = src.log_time;
            dest.server_id = src.server_id;
            dest.device = src.device;
        }

        public static void Merge(tbllog_online_server dest, tbllog_online_server src)
        {
            if (src.id != 0)
            {
                dest.id = src.id;
            }
            if (src.platform != "")
            {
                dest.platform = src.platform;
            }
            if (src.people != 0)
            {
                dest.people = src.people;
            }
            if (src.device_cnt != 0)
            {
                dest.device_cnt = src.device_cnt;
            }
            if (src.happend_time != 0)
            {
                dest.happend_time = src.happend_time;
            }
            if (src.log_time != 0)
            {
                dest.log_time = src.log_time;
            }
            // A src with server_id 0 leaves dest.server_id unchanged, so Merge cannot move a
            // record back to server 0. Only Copy can set server_id to 0.
            if (src.server_id != 0)
            {
                dest.server_id = src.server_id;
            }
            if (src.device != "")
            {
                dest.device = src.device;
            }
        }
    }
}
