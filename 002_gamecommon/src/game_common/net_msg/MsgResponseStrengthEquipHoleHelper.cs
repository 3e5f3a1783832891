/*
 * Replaces dest's equip_grid list of UInt32 with src's values in order. Copy and Merge are
 * identical, since there is no scalar field to skip.
 */
using System;
using System.Collections.Generic;

namespace game_common.net_msg
{
    public class MsgResponseStrengthEquipHoleHelper
    {
        public static void Copy(MsgResponseStrengthEquipHole dest, MsgResponseStrengthEquipHole src)
        {
            dest.equip_grid.Clear();
            List<UInt32> allSrc = src.equip_grid;
            foreach (UInt32 v in allSrc)
            {
                dest.equip_grid.Add(v);
            }
        }

        public static void Merge(MsgResponseStrengthEquipHole dest, MsgResponseStrengthEquipHole src)
        {
            // The values are added into dest's own list, so src [4, 7] over dest [1] gives [4, 7].
            dest.equip_grid.Clear();
            List<UInt32> allSrc = src.equip_grid;
            foreach (UInt32 v in allSrc)
            {
                dest.equip_grid.Add(v);
            }
        }
    }
}
