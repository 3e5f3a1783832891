/*
 * Registers MatrixTrans and MatrixRecord with MsgFactory under their message ids.
 */
using ProtoBuf;
using XLua;
namespace game_common.net_msg
{
    public class MatrixData_register {
        public static void Register()
        {
            MsgFactory.RegCreator<MatrixTrans>(0xEC8EBF8C);
            MsgFactory.RegCreator<MatrixRecord>(0xCA76300A);
        }
    }
}
