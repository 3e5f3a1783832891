
/*
 * Copy always takes src's result. Merge takes it only when nonzero, so merging a src with result 0
 * changes nothing.
 */
namespace game_common.net_msg
{
    public class MsgResponseRefreshEquipSkillHelper
    {
        public static void Copy(MsgResponseRefreshEquipSkill dest, MsgResponseRefreshEquipSkill src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseRefreshEquipSkill dest, MsgResponseRefreshEquipSkill src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }
}
