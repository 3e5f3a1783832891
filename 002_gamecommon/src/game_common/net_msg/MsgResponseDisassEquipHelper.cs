
/*
 * Copies result from src to dest. Merge does so only for a nonzero result and keeps dest's result
 * otherwise.
 */
namespace game_common.net_msg
{
    public class MsgResponseDisassEquipHelper
    {
        public static void Copy(MsgResponseDisassEquip dest, MsgResponseDisassEquip src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseDisassEquip dest, MsgResponseDisassEquip src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }
}
