/*
 * Registers MsgRequestRefine with MsgFactory under the id its constructor assigns to MsgId.
 */
namespace game_common.net_msg
{
    public class RefineMsg_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<MsgRequestRefine>(1116366352u);
        }
    }
}
