
/*
 * Copy always takes src's equip_grid. Merge takes it only when nonzero, so a src of 0 keeps
 * whatever grid dest already had.
 */
namespace game_common.net_msg
{
    public class MsgRequestDuanHunUpgradeLvlHelper
    {
        public static void Copy(MsgRequestDuanHunUpgradeLvl dest, MsgRequestDuanHunUpgradeLvl src)
        {
            dest.equip_grid = src.equip_grid;
        }

        public static void Merge(MsgRequestDuanHunUpgradeLvl dest, MsgRequestDuanHunUpgradeLvl src)
        {
            if (src.equip_grid != 0)
            {
                dest.equip_grid = src.equip_grid;
            }
        }
    }
}
