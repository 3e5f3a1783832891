/*
 * Copies or merges the int result of MsgResponseHandInItemByBigType; Merge keeps dest.result when
 * the source result is zero and overwrites it otherwise.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgResponseHandInItemByBigTypeHelper
    {
        public static void Copy(MsgResponseHandInItemByBigType dest, MsgResponseHandInItemByBigType src)
        { 
            dest.result = src.result;
        }

        public static void Merge(MsgResponseHandInItemByBigType dest, MsgResponseHandInItemByBigType src)
        { 
            if(src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }
}
