/*
 * Transfers the int result and the uint hand_in_pet_id of a MsgResponseHandInPet. Copy assigns
 * both; Merge compares each field with its own type's zero default and skips that field when they
 * are equal.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgResponseHandInPetHelper
    {
        public static void Copy(MsgResponseHandInPet dest, MsgResponseHandInPet src)
        { 
            dest.result = src.result;
            dest.hand_in_pet_id = src.hand_in_pet_id;
        }

        public static void Merge(MsgResponseHandInPet dest, MsgResponseHandInPet src)
        { 
            if(src.result != default(int))
            {
                dest.result = src.result;
            }
            if(src.hand_in_pet_id != default(uint))
            {
                dest.hand_in_pet_id = src.hand_in_pet_id;
            }
        }
    }
}
