/*
 * Copies or merges result and pet_item_id between MsgResponseNewBieSelectPet objects. Copy assigns
 * both; in Merge, a src with result 0 and pet_item_id 12 updates only dest.pet_item_id.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgResponseNewBieSelectPetHelper
    {
        public static void Copy(MsgResponseNewBieSelectPet dest, MsgResponseNewBieSelectPet src)
        { 
            dest.result = src.result;
            dest.pet_item_id = src.pet_item_id;
        }

        public static void Merge(MsgResponseNewBieSelectPet dest, MsgResponseNewBieSelectPet src)
        { 
            if(src.result != default(int))
            {
                dest.result = src.result;
            }
            if(src.pet_item_id != default(int))
            {
                dest.pet_item_id = src.pet_item_id;
            }
        }
    }
}
