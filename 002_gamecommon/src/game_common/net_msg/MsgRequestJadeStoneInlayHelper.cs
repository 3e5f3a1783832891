
/*
 * Copies or merges a jade-stone inlay request: hole_index, equip_grid and a single cost_item_pos
 * deep-copied through ItemPosHelper. Copy mirrors src, null included; Merge keeps dest's values
 * where src has zero or null.
 */
namespace game_common.net_msg
{
    public class MsgRequestJadeStoneInlayHelper
    {
        public static void Copy(MsgRequestJadeStoneInlay dest, MsgRequestJadeStoneInlay src)
        {
            dest.hole_index = src.hole_index;
            dest.equip_grid = src.equip_grid;
            if (src.cost_item_pos == null)
            {
                dest.cost_item_pos = null;
            }
            else
            {
                // An existing dest.cost_item_pos is reused and overwritten in place; a new ItemPos
                // is made only when dest has none.
                if (dest.cost_item_pos == null)
                {
                    dest.cost_item_pos = new ItemPos();
                }

                ItemPosHelper.Copy(dest.cost_item_pos, src.cost_item_pos);
            }
        }

        public static void Merge(MsgRequestJadeStoneInlay dest, MsgRequestJadeStoneInlay src)
        {
            if (src.hole_index != 0)
            {
                dest.hole_index = src.hole_index;
            }

            if (src.equip_grid != 0)
            {
                dest.equip_grid = src.equip_grid;
            }

            // The nested position is merged field by field by ItemPosHelper.Merge instead of being
            // replaced.
            if (src.cost_item_pos != null)
            {
                if (dest.cost_item_pos == null)
                {
                    dest.cost_item_pos = new ItemPos();
                }

                ItemPosHelper.Merge(dest.cost_item_pos, src.cost_item_pos);
            }
        }
    }
}
