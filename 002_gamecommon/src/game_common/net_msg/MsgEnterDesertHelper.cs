/*
 * Copy and Merge for MsgEnterDesert both have empty bodies, so calling either leaves dest
 * unchanged.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgEnterDesertHelper
    {
        public static void Copy(MsgEnterDesert dest, MsgEnterDesert src)
        {


        }

        public static void Merge(MsgEnterDesert dest, MsgEnterDesert src)
        {


        }
    }
}
