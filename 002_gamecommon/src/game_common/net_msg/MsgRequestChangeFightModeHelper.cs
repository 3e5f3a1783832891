/*
 * Copy assigns fight_mode from src to dest unconditionally; Merge assigns it only when
 * src.fight_mode is nonzero, treating zero as unset and leaving dest's value.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestChangeFightModeHelper
    {
        public static void Copy(MsgRequestChangeFightMode dest, MsgRequestChangeFightMode src)
        {
            dest.fight_mode = src.fight_mode;
        }

        public static void Merge(MsgRequestChangeFightMode dest, MsgRequestChangeFightMode src)
        {
            if (src.fight_mode != 0)
                dest.fight_mode = src.fight_mode;
        }
    };
};
