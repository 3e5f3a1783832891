/*
 * Copies or merges result for MsgResponseStartOrStopSceneAi; Merge overwrites dest.result only
 * when src.result is non-zero, and otherwise dest stays as it was.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgResponseStartOrStopSceneAiHelper
    {
        public static void Copy(MsgResponseStartOrStopSceneAi dest, MsgResponseStartOrStopSceneAi src)
        { 
            dest.result = src.result;
        }

        public static void Merge(MsgResponseStartOrStopSceneAi dest, MsgResponseStartOrStopSceneAi src)
        { 
            if(src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }
}
