/*
 * Transfers the int result of a MsgResponseAcceptTask; Copy always assigns it, while Merge leaves
 * dest.result unchanged when the source result is zero.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgResponseAcceptTaskHelper
    {
        public static void Copy(MsgResponseAcceptTask dest, MsgResponseAcceptTask src)
        { 
            dest.result = src.result;
        }

        public static void Merge(MsgResponseAcceptTask dest, MsgResponseAcceptTask src)
        { 
            if(src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }
}
