/*
 * Registers two marriage request message types with MsgFactory, each under the same id its class
 * constructor assigns to MsgId.
 */
using ProtoBuf;
using XLua;
namespace game_common.net_msg
{
    public class MarriageGame_register {
        public static void Register()
        {
            MsgFactory.RegCreator<MsgDeclarationRequest>(0x8D2E1ED7);
            MsgFactory.RegCreator<MsgRecommendPlayerListRequest>(0xF9AB01D6);
        }
    }
}
