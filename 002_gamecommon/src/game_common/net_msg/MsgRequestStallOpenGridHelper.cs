/*
 * Copy and Merge for MsgRequestStallOpenGrid have empty bodies, so either call leaves dest exactly
 * as it was.
 */
using ProtoBuf;
using game_common.net_msg;


namespace game_common.net_msg
{
    public class MsgRequestStallOpenGridHelper
    {
        public static void Copy(MsgRequestStallOpenGrid dest, MsgRequestStallOpenGrid src)
        {
        }

        public static void Merge(MsgRequestStallOpenGrid dest, MsgRequestStallOpenGrid src)
        {
        }
    }
}
