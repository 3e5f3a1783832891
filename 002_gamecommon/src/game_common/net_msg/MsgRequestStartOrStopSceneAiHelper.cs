/*
 * Copies or merges the int flag of MsgRequestStartOrStopSceneAi; Merge ignores a zero flag, so it
 * can never set dest.flag back to zero.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestStartOrStopSceneAiHelper
    {
        public static void Copy(MsgRequestStartOrStopSceneAi dest, MsgRequestStartOrStopSceneAi src)
        { 
            dest.flag = src.flag;
        }

        public static void Merge(MsgRequestStartOrStopSceneAi dest, MsgRequestStartOrStopSceneAi src)
        { 
            if(src.flag != default(int))
            {
                dest.flag = src.flag;
            }
        }
    }
}
