/*
 * Transfers npc_uid between two MsgRequestCatchPet messages. Copy always assigns it, while Merge
 * skips a source npc_uid of 0.
 */
#pragma warning disable CS1591, CS0612, CS3021

namespace game_common.net_msg
{
    public class MsgRequestCatchPetHelper
    {
        public static void Copy(MsgRequestCatchPet dest, MsgRequestCatchPet src)
        {
			dest.npc_uid = src.npc_uid;
        }

        public static void Merge(MsgRequestCatchPet dest, MsgRequestCatchPet src)
        {
            if (src.npc_uid != default(uint))
                dest.npc_uid = src.npc_uid;
        }
    }
}
