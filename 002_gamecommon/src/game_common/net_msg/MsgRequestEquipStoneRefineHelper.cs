
/*
 * Copies or merges the item_id, num and equip_grid of a stone-refine request. Copy takes all
 * three. Merge takes each only when nonzero: for example, a src num of 0 with a dest num of 5
 * leaves 5, while a nonzero item_id still replaces dest's.
 */
namespace game_common.net_msg
{
    public class MsgRequestEquipStoneRefineHelper
    {
        public static void Copy(MsgRequestEquipStoneRefine dest, MsgRequestEquipStoneRefine src)
        {
            dest.item_id = src.item_id;
            dest.num = src.num;
            dest.equip_grid = src.equip_grid;
        }

        public static void Merge(MsgRequestEquipStoneRefine dest, MsgRequestEquipStoneRefine src)
        {
            if (src.item_id != 0)
            {
                dest.item_id = src.item_id;
            }

            if (src.num != 0)
            {
                dest.num = src.num;
            }

            if (src.equip_grid != 0)
            {
                dest.equip_grid = src.equip_grid;
            }
        }
    }
}
