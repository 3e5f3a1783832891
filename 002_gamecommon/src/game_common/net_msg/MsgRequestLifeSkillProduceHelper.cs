/*
 * Copies or merges life_skill_id and desc_item_id between two MsgRequestLifeSkillProduce messages.
 * Merge writes a field only when the source value is nonzero.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgRequestLifeSkillProduceHelper
    {
        public static void Copy(MsgRequestLifeSkillProduce dest, MsgRequestLifeSkillProduce src)
        {
            dest.life_skill_id = src.life_skill_id;
            dest.desc_item_id = src.desc_item_id;
        }

        public static void Merge(MsgRequestLifeSkillProduce dest, MsgRequestLifeSkillProduce src)
        {
            if (src.life_skill_id != default(int))
            {
                dest.life_skill_id = src.life_skill_id;
            }

            // A desc_item_id of 0 in the source keeps whatever item id the destination already
            // had.
            if (src.desc_item_id != default(int))
            {
                dest.desc_item_id = src.desc_item_id;
            }
        }
    }
} // namespace game_common.net_msg
