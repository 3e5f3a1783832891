/*
 * Copies the priority_skill_sub_type_list of a MsgRespSkillSetPriorityList into another. Merge has
 * the same body, replacing the destination list rather than appending to it.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgRespSkillSetPriorityListHelper
    {
        public static void Copy(MsgRespSkillSetPriorityList dest, MsgRespSkillSetPriorityList src)
        {
            // Clearing first leaves exactly the source's entries in the source's order, including
            // repeated values.
            dest.priority_skill_sub_type_list.Clear();
            foreach (var item in src.priority_skill_sub_type_list)
            {
                dest.priority_skill_sub_type_list.Add(item);
            }
        }

        public static void Merge(MsgRespSkillSetPriorityList dest, MsgRespSkillSetPriorityList src)
        {
            dest.priority_skill_sub_type_list.Clear();
            foreach (var item in src.priority_skill_sub_type_list)
            {
                dest.priority_skill_sub_type_list.Add(item);
            }
        }
    }
} // namespace game_common.net_msg
