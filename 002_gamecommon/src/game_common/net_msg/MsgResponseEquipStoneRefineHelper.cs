
/*
 * Copy always takes src's result. Merge takes it only when nonzero, so a zero result in src leaves
 * dest's result untouched.
 */
namespace game_common.net_msg
{
    public class MsgResponseEquipStoneRefineHelper
    {
        public static void Copy(MsgResponseEquipStoneRefine dest, MsgResponseEquipStoneRefine src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseEquipStoneRefine dest, MsgResponseEquipStoneRefine src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }
}
