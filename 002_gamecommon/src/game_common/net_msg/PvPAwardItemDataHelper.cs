/*
 * Copy sets itemid and num from src; Merge sets each only when src's value is non-zero, so src
 * with itemid 7 and num 0 changes itemid alone.
 */
namespace game_common.net_msg
{
    public class PvPAwardItemDataHelper
    {
        public static void Copy(PvPAwardItemData dest, PvPAwardItemData src)
        {
            dest.itemid = src.itemid;
            dest.num = src.num;
        }

        public static void Merge(PvPAwardItemData dest, PvPAwardItemData src)
        {
            if (src.itemid != 0)
            {
                dest.itemid = src.itemid;
            }
            if (src.num != 0)
            {
                dest.num = src.num;
            }
        }
    }
}
