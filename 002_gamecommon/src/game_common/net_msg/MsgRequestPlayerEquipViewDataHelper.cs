
/*
 * Copies or merges the key string of an equip-view request. Merge skips an empty src key, but a
 * null one still overwrites dest.
 */
namespace game_common.net_msg
{
    public class MsgRequestPlayerEquipViewDataHelper
    {
        public static void Copy(MsgRequestPlayerEquipViewData dest, MsgRequestPlayerEquipViewData src)
        {
            dest.key = src.key;
        }

        public static void Merge(MsgRequestPlayerEquipViewData dest, MsgRequestPlayerEquipViewData src)
        {
            if (src.key != "")
            {
                dest.key = src.key;
            }
        }
    }
}
