/*
 * Transfers npc_uid between two MsgRequestEnterCatchPet messages. Copy always assigns it, while
 * Merge leaves dest unchanged when the source npc_uid is 0.
 */
#pragma warning disable CS1591, CS0612, CS3021

namespace game_common.net_msg
{
    public class MsgRequestEnterCatchPetHelper
    {
        public static void Copy(MsgRequestEnterCatchPet dest, MsgRequestEnterCatchPet src)
        {
			dest.npc_uid = src.npc_uid;
        }

        public static void Merge(MsgRequestEnterCatchPet dest, MsgRequestEnterCatchPet src)
        {
            if (src.npc_uid != default(uint))
                dest.npc_uid = src.npc_uid;
        }
    }
}
