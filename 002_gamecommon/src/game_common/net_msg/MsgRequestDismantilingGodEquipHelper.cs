
/*
 * Copies equip_grid from one request to another. Merge does so only for a nonzero src value, so it
 * cannot reset dest to zero.
 */
namespace game_common.net_msg
{
    public class MsgRequestDismantilingGodEquipHelper
    {
        public static void Copy(MsgRequestDismantilingGodEquip dest, MsgRequestDismantilingGodEquip src)
        {
            dest.equip_grid = src.equip_grid;
        }

        public static void Merge(MsgRequestDismantilingGodEquip dest, MsgRequestDismantilingGodEquip src)
        {
            if (src.equip_grid != 0)
            {
                dest.equip_grid = src.equip_grid;
            }
        }
    }
}
