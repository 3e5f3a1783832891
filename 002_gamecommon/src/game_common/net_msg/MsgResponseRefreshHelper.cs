
/*
 * Copies or merges the result and equip_grid of a refresh response. Merge tests each field
 * separately and keeps dest's value wherever src's is zero.
 */
namespace game_common.net_msg
{
    public class MsgResponseRefreshHelper
    {
        public static void Copy(MsgResponseRefresh dest, MsgResponseRefresh src)
        {
            dest.result = src.result;
            dest.equip_grid = src.equip_grid;
        }

        public static void Merge(MsgResponseRefresh dest, MsgResponseRefresh src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }

            if (src.equip_grid != 0)
            {
                dest.equip_grid = src.equip_grid;
            }
        }
    }
}
