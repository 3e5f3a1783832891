/*
 * Copies or merges pet_item_id between MsgRequestNewBieSelectPet objects; Copy overwrites it
 * outright, while Merge skips a zero source value and keeps dest's current choice.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestNewBieSelectPetHelper
    {
        public static void Copy(MsgRequestNewBieSelectPet dest, MsgRequestNewBieSelectPet src)
        { 
            dest.pet_item_id = src.pet_item_id;
        }

        public static void Merge(MsgRequestNewBieSelectPet dest, MsgRequestNewBieSelectPet src)
        { 
            if(src.pet_item_id != default(int))
            {
                dest.pet_item_id = src.pet_item_id;
            }
        }
    }
}
