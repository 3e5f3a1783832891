/*
 * Copies or merges tbllog_online's seven fields. Copy assigns all of them. Merge assigns only
 * source values other than 0 or "".
 */
namespace game_common.net_msg
{
    public class tbllog_onlineHelper
    {
        public static void Copy(tbllog_online dest, tbllog_online src)
        {
            dest.id = src.id;
            dest.platform = src.platform;
            dest.people = src.people;
            dest.device_cnt = src.device_cnt;
            dest.happend_time = src.happend_time;
            dest.log_time = src.log_time;
            dest.device = src.device;
        }

        public static void Merge(tbllog_online dest, tbllog_online src)
        {
            if (src.id != 0)
            {
                dest.id = src.id;
            }
            if (src.platform != "")
            {
                dest.platform = src.platform;
            }
            // people and device_cnt are numeric and use the zero test, so a source value of 0
            // never overwrites a dest value such as 40.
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
            if (src.device != "")
            {
                dest.device = src.device;
            }
        }
    }
}
