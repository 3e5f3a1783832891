/*
 * Copies or merges a refresh-equip-skill request holding one src_item_pos and a cost_item_list of
 * positions, all handled by ItemPosHelper. Copy mirrors src and sets dest's position to null when
 * src has none. Merge keeps dest's position in that case but always replaces the list.
 */
using System.Collections.Generic;

namespace game_common.net_msg
{
    public class MsgRequestRefreshEquipSkillHelper
    {
        public static void Copy(MsgRequestRefreshEquipSkill dest, MsgRequestRefreshEquipSkill src)
        {
            if (src.src_item_pos == null)
            {
                dest.src_item_pos = null;
            }
            else
            {
                // Because dest's ItemPos is reused, the object it held before the call now carries
                // src's values.
                if (dest.src_item_pos == null)
                {
                    dest.src_item_pos = new ItemPos();
                }

                ItemPosHelper.Copy(dest.src_item_pos, src.src_item_pos);
            }

            dest.cost_item_list.Clear();
            List<ItemPos> allSrc = src.cost_item_list;
            foreach (ItemPos selfSrc in allSrc)
            {
                ItemPos selfDest = new ItemPos();
                ItemPosHelper.Copy(selfDest, selfSrc);
                dest.cost_item_list.Add(selfDest);
            }
        }

        public static void Merge(MsgRequestRefreshEquipSkill dest, MsgRequestRefreshEquipSkill src)
        {
            if (src.src_item_pos != null)
            {
                if (dest.src_item_pos == null)
                {
                    dest.src_item_pos = new ItemPos();
                }

                ItemPosHelper.Merge(dest.src_item_pos, src.src_item_pos);
            }

            // The list is rebuilt from src even in Merge, each element through ItemPosHelper.Copy
            // rather than Merge, so a src with no cost items empties dest's list.
            dest.cost_item_list.Clear();
            List<ItemPos> allSrc = src.cost_item_list;
            foreach (ItemPos selfSrc in allSrc)
            {
                ItemPos selfDest = new ItemPos();
                ItemPosHelper.Copy(selfDest, selfSrc);
                dest.cost_item_list.Add(selfDest);
            }
        }
    }
}
