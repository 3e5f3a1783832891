/*
 * Transfers hand_in_pet_id and hand_in_num between MsgRequestHandInPet objects. Copy assigns both;
 * Merge assigns only the non-zero ones, so a src with pet id 7 and num 0 changes only dest's pet
 * id.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestHandInPetHelper
    {
        public static void Copy(MsgRequestHandInPet dest, MsgRequestHandInPet src)
        { 
            dest.hand_in_pet_id = src.hand_in_pet_id;
            dest.hand_in_num = src.hand_in_num;
        }

        public static void Merge(MsgRequestHandInPet dest, MsgRequestHandInPet src)
        { 
            if(src.hand_in_pet_id != default(uint))
            {
                dest.hand_in_pet_id = src.hand_in_pet_id;
            }
            if(src.hand_in_num != default(uint))
            {
                dest.hand_in_num = src.hand_in_num;
            }
        }
    }
}
