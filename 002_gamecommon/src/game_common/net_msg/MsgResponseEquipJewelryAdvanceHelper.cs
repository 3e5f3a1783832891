
/*
 * Copies or merges the result and compose_id of a jewelry-advance response. Merge takes each only
 * when nonzero: for example, src (0, 12) over dest (1, 5) gives (1, 12).
 */
namespace game_common.net_msg
{
    public class MsgResponseEquipJewelryAdvanceHelper
    {
        public static void Copy(MsgResponseEquipJewelryAdvance dest, MsgResponseEquipJewelryAdvance src)
        {
            dest.result = src.result;
            dest.compose_id = src.compose_id;
        }

        public static void Merge(MsgResponseEquipJewelryAdvance dest, MsgResponseEquipJewelryAdvance src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }

            if (src.compose_id != 0)
            {
                dest.compose_id = src.compose_id;
            }
        }
    }
}
