/*
 * Registers six mail request and response message types through MsgFactory.RegCreator, pairing
 * each generic type with its own numeric id.
 */
namespace game_common.net_msg
{
    public class MailMsg_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<game_common.net_msg.MsgMailListRequest>(549333902u);
            MsgFactory.RegCreator<game_common.net_msg.MsgReadMailRequest>(824058001u);
            MsgFactory.RegCreator<game_common.net_msg.MsgGetAttachRequest>(1541368242u);
            MsgFactory.RegCreator<game_common.net_msg.MsgMailListResponse>(1422918317u);
            MsgFactory.RegCreator<game_common.net_msg.MsgGetMailAttachOneKeyRequest>(237037453u);
            MsgFactory.RegCreator<game_common.net_msg.MsgDelMailOneKeyRequest>(3122159214u);
        }
    }
}
