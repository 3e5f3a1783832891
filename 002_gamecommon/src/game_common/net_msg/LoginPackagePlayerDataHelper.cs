

/*
 * Copies or merges the two fields of a LoginPackagePlayerData by direct assignment, with no nested
 * helper; Merge replaces a dest field only when src's is non-null, so a null in src never clears
 * dest.
 */
namespace game_common.net_msg
{
    public class LoginPackagePlayerDataHelper
    {
        public static void Copy(LoginPackagePlayerData dest, LoginPackagePlayerData src)
        {
            dest.playerdata = src.playerdata;
            dest.activitydata = src.activitydata;
        }
        public static void Merge(LoginPackagePlayerData dest, LoginPackagePlayerData src)
        {
            if (src.playerdata != null)
            {
                dest.playerdata = src.playerdata;
            }
            if (src.activitydata != null)
            {
                dest.activitydata = src.activitydata;
            }
        }
    }
}
