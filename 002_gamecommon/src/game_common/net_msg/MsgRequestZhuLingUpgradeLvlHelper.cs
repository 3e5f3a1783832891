
/*
 * Copy always takes src's equip_grid. Merge takes it only when nonzero, so a zero in src keeps
 * dest's current grid.
 */
namespace game_common.net_msg
{
    public class MsgRequestZhuLingUpgradeLvlHelper
    {
        public static void Copy(MsgRequestZhuLingUpgradeLvl dest, MsgRequestZhuLingUpgradeLvl src)
        {
            dest.equip_grid = src.equip_grid;
        }

        public static void Merge(MsgRequestZhuLingUpgradeLvl dest, MsgRequestZhuLingUpgradeLvl src)
        {
            if (src.equip_grid != 0)
            {
                dest.equip_grid = src.equip_grid;
            }
        }
    }
}
