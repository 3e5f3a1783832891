/*
 * Copies or merges MsgResponseStallItemEquip values field by field and hands the nested EquipInfo
 * to EquipInfoHelper. Copy overwrites every field, including setting equipinfo to null when the
 * source has none, while Merge takes only the source values that are set.
 */
using ProtoBuf;
using game_common.net_msg;


namespace game_common.net_msg
{
    public class MsgResponseStallItemEquipHelper
    {
        public static void Copy(MsgResponseStallItemEquip dest, MsgResponseStallItemEquip src)
        {
            dest.itemkey = src.itemkey;
            if (src.equipinfo == null)
                dest.equipinfo = null;
            else
            {
                // An existing dest.equipinfo is reused and filled in place, not replaced.
                if (dest.equipinfo == null)
                    dest.equipinfo = new EquipInfo();
                EquipInfoHelper.Copy(dest.equipinfo, src.equipinfo);
            }
            dest.item_id = src.item_id;
        }

        public static void Merge(MsgResponseStallItemEquip dest, MsgResponseStallItemEquip src)
        {
            if (src.itemkey != "")
                dest.itemkey = src.itemkey;
            if (src.equipinfo != null)
            {
                if (dest.equipinfo == null)
                    dest.equipinfo = new EquipInfo();
                EquipInfoHelper.Merge(dest.equipinfo, src.equipinfo);
            }
            // A zero item_id counts as unset, so a source of 0 leaves a destination value of 42
            // unchanged.
            if (src.item_id != 0)
                dest.item_id = src.item_id;
        }
    }
}
