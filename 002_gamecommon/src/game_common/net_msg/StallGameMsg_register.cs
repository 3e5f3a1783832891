/*
 * Registers creators for three stall messages with MsgFactory, each under the same id its
 * constructor assigns to MsgId.
 */
namespace game_common.net_msg
{
    public class StallGameMsg_register
    {
        public static void Register()
        {
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestStallOpenGrid>(271075648u);
			MsgFactory.RegCreator<game_common.net_msg.MsgResponseStallItemEquip>(2628715887u);
			MsgFactory.RegCreator<game_common.net_msg.MsgResponseStallItemPet>(2570467323u);
		 }
    }
}
