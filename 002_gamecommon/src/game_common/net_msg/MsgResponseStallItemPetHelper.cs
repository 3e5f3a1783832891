/*
 * Copy always overwrites itemkey, the only field these helpers handle, while Merge takes it only
 * when the source key is non-empty.
 */
using ProtoBuf;
using game_common.net_msg;


namespace game_common.net_msg
{
    public class MsgResponseStallItemPetHelper
    {
        public static void Copy(MsgResponseStallItemPet dest, MsgResponseStallItemPet src)
        {
            dest.itemkey = src.itemkey;
        }

        public static void Merge(MsgResponseStallItemPet dest, MsgResponseStallItemPet src)
        {
            if (src.itemkey != "")
                dest.itemkey = src.itemkey;
        }
    }
}
