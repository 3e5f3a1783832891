/*
 * Copies result from one MsgDeclarationResponse to another. Merge copies it only when it is
 * nonzero, so Merge cannot reset dest's result to 0.
 */
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    public partial class MsgDeclarationResponseHelper
    {
        public static void Copy(MsgDeclarationResponse dest, MsgDeclarationResponse src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgDeclarationResponse dest, MsgDeclarationResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }
}
