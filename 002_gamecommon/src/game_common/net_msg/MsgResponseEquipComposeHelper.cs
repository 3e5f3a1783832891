
/*
 * Copies or merges the result and compose_id of an equip-compose response. Merge checks each field
 * on its own and takes only nonzero values, so neither can be reset to zero.
 */
namespace game_common.net_msg
{
    public class MsgResponseEquipComposeHelper
    {
        public static void Copy(MsgResponseEquipCompose dest, MsgResponseEquipCompose src)
        {
            dest.result = src.result;
            dest.compose_id = src.compose_id;
        }

        public static void Merge(MsgResponseEquipCompose dest, MsgResponseEquipCompose src)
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
