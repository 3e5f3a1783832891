
/*
 * Copies or merges the hole_index and equip_grid of a take-down-stone request. Merge replaces each
 * only when src's is nonzero: for example, src (0, 4) over dest (2, 1) gives (2, 4).
 */
namespace game_common.net_msg
{
    public class MsgRequestTakeDownStoneHelper
    {
        public static void Copy(MsgRequestTakeDownStone dest, MsgRequestTakeDownStone src)
        {
            dest.hole_index = src.hole_index;
            dest.equip_grid = src.equip_grid;
        }

        public static void Merge(MsgRequestTakeDownStone dest, MsgRequestTakeDownStone src)
        {
            if (src.hole_index != 0)
            {
                dest.hole_index = src.hole_index;
            }

            if (src.equip_grid != 0)
            {
                dest.equip_grid = src.equip_grid;
            }
        }
    }
}
