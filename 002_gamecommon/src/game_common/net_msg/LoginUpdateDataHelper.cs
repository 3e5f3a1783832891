
/*
 * Copies or merges a LoginUpdateData field by field. Copy assigns all four fields unconditionally.
 * Merge treats a null operatedata or an empty string as unset and keeps dest's value in that case,
 * so Merge cannot clear a dest field to empty.
 */
namespace game_common.net_msg
{
    public class LoginUpdateDataHelper
    {
        public static void Copy(LoginUpdateData dest, LoginUpdateData src)
        {
            dest.operatedata = src.operatedata;
            dest.device = src.device;
            dest.platformid = src.platformid;
            dest.ip = src.ip;
        }
        public static void Merge(LoginUpdateData dest, LoginUpdateData src)
        {
            if (src.operatedata != null)
            {
                dest.operatedata = src.operatedata;
            }
            if (src.device != "")
            {
                dest.device = src.device;
            }
            if (src.platformid != "")
            {
                dest.platformid = src.platformid;
            }
            if (src.ip != "")
            {
                dest.ip = src.ip;
            }
        }
    }
}
