
/*
 * Copies result from src to dest. Merge does so only for a nonzero result and leaves dest's value
 * otherwise.
 */
namespace game_common.net_msg
{
    public class MsgResponseRefreshReplaceHelper
    {
        public static void Copy(MsgResponseRefreshReplace dest, MsgResponseRefreshReplace src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseRefreshReplace dest, MsgResponseRefreshReplace src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }
}
