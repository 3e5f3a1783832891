/*
 * Copies a SkillSaveData, made of a SkillSync list and a SkillTypeData list, into another. Each
 * element is rebuilt as a new object and filled by its own helper's Copy, so the destination holds
 * its own element instances rather than the source's. Merge has the same body as Copy, so it also
 * replaces both lists.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  SkillSaveDataHelper
    {
        public static void Copy(SkillSaveData dest, SkillSaveData src)
        {
            dest.skill.Clear();
            foreach (var item in src.skill)
            {
                // A fresh SkillSync per entry means later edits to a destination element do not
                // reach the source's element.
                var info = new SkillSync();
                SkillSyncHelper.Copy(info, item);
                dest.skill.Add(info);
            }
            dest.skill_type.Clear();
            foreach (var item in src.skill_type)
            {
                var info = new SkillTypeData();
                SkillTypeDataHelper.Copy(info, item);
                dest.skill_type.Add(info);
            }
        }

        public static void Merge(SkillSaveData dest, SkillSaveData src)
        {
            // Merge does not combine lists element by element: a destination with 3 skills merged
            // with a source holding 1 ends with just that 1.
            dest.skill.Clear();
            foreach (var item in src.skill)
            {
                var info = new SkillSync();
                SkillSyncHelper.Copy(info, item);
                dest.skill.Add(info);
            }
            dest.skill_type.Clear();
            foreach (var item in src.skill_type)
            {
                var info = new SkillTypeData();
                SkillTypeDataHelper.Copy(info, item);
                dest.skill_type.Add(info);
            }
        }
    }
} // namespace game_common.net_msg
