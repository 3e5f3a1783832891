
/*
 * Copies or merges the item_id and bag_grid of a disassemble request. Merge checks the two fields
 * independently and overwrites each only when src's value is nonzero.
 */
namespace game_common.net_msg
{
    public class MsgRequestDisassEquipHelper
    {
        public static void Copy(MsgRequestDisassEquip dest, MsgRequestDisassEquip src)
        {
            dest.item_id = src.item_id;
            dest.bag_grid = src.bag_grid;
        }

        public static void Merge(MsgRequestDisassEquip dest, MsgRequestDisassEquip src)
        {
            if (src.item_id != 0)
            {
                dest.item_id = src.item_id;
            }

            if (src.bag_grid != 0)
            {
                dest.bag_grid = src.bag_grid;
            }
        }
    }
}
