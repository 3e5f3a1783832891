/*
 * Copies the two int lists of a MsgRespAiAutoCastSkillList into another. Merge does exactly the
 * same, so it also replaces each destination list instead of combining the two.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgRespAiAutoCastSkillListHelper
    {
        public static void Copy(MsgRespAiAutoCastSkillList dest, MsgRespAiAutoCastSkillList src)
        {
            // Clearing before adding makes the destination equal to the source: a destination of
            // [1,2] and a source of [3] gives [3].
            dest.skill_tag_list.Clear();
            foreach (var item in src.skill_tag_list)
            {
                dest.skill_tag_list.Add(item);
            }

            dest.flag.Clear();
            foreach (var item in src.flag)
            {
                dest.flag.Add(item);
            }
        }

        public static void Merge(MsgRespAiAutoCastSkillList dest, MsgRespAiAutoCastSkillList src)
        {
            // Even an empty source list clears the destination list here.
            dest.skill_tag_list.Clear();
            foreach (var item in src.skill_tag_list)
            {
                dest.skill_tag_list.Add(item);
            }

            dest.flag.Clear();
            foreach (var item in src.flag)
            {
                dest.flag.Add(item);
            }
        }
    }
} // namespace game_common.net_msg
