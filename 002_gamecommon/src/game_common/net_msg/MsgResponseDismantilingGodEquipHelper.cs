
/*
 * Copy always overwrites result. Merge overwrites it only when src's is nonzero, so a dest of 3
 * with a src of 0 stays 3.
 */
namespace game_common.net_msg
{
    public class MsgResponseDismantilingGodEquipHelper
    {
        public static void Copy(MsgResponseDismantilingGodEquip dest, MsgResponseDismantilingGodEquip src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseDismantilingGodEquip dest, MsgResponseDismantilingGodEquip src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }
}
