
/*
 * Copies or merges an equip-view response: equip_data is deep-copied through
 * PlayerChatShowEquipGridAllDataHelper, and result and key are plain values. Copy mirrors src,
 * nulls included. Merge keeps dest's values where src holds null equip_data, a zero result or an
 * empty key.
 */
namespace game_common.net_msg
{
    public class MsgResponsePlayerEquipViewDataHelper
    {
        public static void Copy(MsgResponsePlayerEquipViewData dest, MsgResponsePlayerEquipViewData src)
        {
            if (src.equip_data == null)
            {
                dest.equip_data = null;
            }
            else
            {
                // An existing dest.equip_data is overwritten in place, so any other reference to
                // it sees the new contents.
                if (dest.equip_data == null)
                {
                    dest.equip_data = new PlayerChatShowEquipGridAllData();
                }

                PlayerChatShowEquipGridAllDataHelper.Copy(dest.equip_data, src.equip_data);
            }

            dest.result = src.result;
            dest.key = src.key;
        }

        public static void Merge(MsgResponsePlayerEquipViewData dest, MsgResponsePlayerEquipViewData src)
        {
            if (src.equip_data != null)
            {
                if (dest.equip_data == null)
                {
                    dest.equip_data = new PlayerChatShowEquipGridAllData();
                }

                PlayerChatShowEquipGridAllDataHelper.Merge(dest.equip_data, src.equip_data);
            }

            if (src.result != 0)
            {
                dest.result = src.result;
            }

            // Only the empty string is skipped; a null src key still passes the test and
            // overwrites dest.
            if (src.key != "")
            {
                dest.key = src.key;
            }
        }
    }
}
