/*
 * Copy overwrites both OfflineData fields from src. Merge copies a field only when its source
 * value is nonzero, so a zero in src means no change rather than a reset to zero.
 */
namespace game_common.net_msg
{
    public class OfflineDataHelper {
        public static void Copy(OfflineData dest, OfflineData src){
            dest.rest_offline_time = src.rest_offline_time;
            dest.get_award_logout_time = src.get_award_logout_time;
        }


        public static void Merge(OfflineData dest, OfflineData src){
            if(src.rest_offline_time != 0)
            {
                dest.rest_offline_time = src.rest_offline_time;
            }
            if(src.get_award_logout_time != 0)
            {
                dest.get_award_logout_time = src.get_award_logout_time;
            }
        }

    }
}
