/*
 * Copy transfers fight_mode and result from src to dest unconditionally; Merge transfers each
 * field only when its src value is nonzero, so a zero result or mode leaves dest's existing value
 * in place.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgResponseChangeFightModeHelper
    {
        public static void Copy(MsgResponseChangeFightMode dest, MsgResponseChangeFightMode src)
        {
            dest.fight_mode = src.fight_mode;
            dest.result = src.result;
        }

        public static void Merge(MsgResponseChangeFightMode dest, MsgResponseChangeFightMode src)
        {
            if (src.fight_mode != 0)
                dest.fight_mode = src.fight_mode;
            if (src.result != 0)
                dest.result = src.result;
        }
    };
};
