
/*
 * Copy always takes src's equip_grid. Merge takes it only when nonzero, so merging a src with grid
 * 0 changes nothing.
 */
namespace game_common.net_msg
{
    public class MsgRequestStrengthEquipHoleHelper
    {
        public static void Copy(MsgRequestStrengthEquipHole dest, MsgRequestStrengthEquipHole src)
        {
            dest.equip_grid = src.equip_grid;
        }

        public static void Merge(MsgRequestStrengthEquipHole dest, MsgRequestStrengthEquipHole src)
        {
            if (src.equip_grid != 0)
            {
                dest.equip_grid = src.equip_grid;
            }
        }
    }
}
