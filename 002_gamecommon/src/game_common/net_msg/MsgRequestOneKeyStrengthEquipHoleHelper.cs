
/*
 * Copy and Merge for this request have empty bodies, so calling either leaves dest exactly as it
 * was.
 */
namespace game_common.net_msg
{
    public class MsgRequestOneKeyStrengthEquipHoleHelper
    {
        public static void Copy(MsgRequestOneKeyStrengthEquipHole dest, MsgRequestOneKeyStrengthEquipHole src)
        {
        }

        public static void Merge(MsgRequestOneKeyStrengthEquipHole dest, MsgRequestOneKeyStrengthEquipHole src)
        {
        }
    }
}
