/*
 * Copies or merges result for MsgResponseCollectProp; Merge overwrites dest.result only with a
 * non-zero value from src and otherwise leaves it unchanged.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgResponseCollectPropHelper
    {
        public static void Copy(MsgResponseCollectProp dest, MsgResponseCollectProp src)
        { 
            dest.result = src.result;
        }

        public static void Merge(MsgResponseCollectProp dest, MsgResponseCollectProp src)
        { 
            if(src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }
}
