/*
 * Registers five message types with MsgFactory, each under a fixed numeric id; the id for
 * MsgGMOrderFightAttrInfo is the same MsgId its constructor sets.
 */
namespace game_common.net_msg {
    public class Gm_register {
        public static void Register()
        {
            MsgFactory.RegCreator<MsgGMOrderFightAttrInfo>(705053932U);
            MsgFactory.RegCreator<MsgGMSendAllGame>(207719351U);
            MsgFactory.RegCreator<MsgGmComplaints>(2141339748U);
            MsgFactory.RegCreator<MsgResponseGmComplaints>(3066616649U);
            MsgFactory.RegCreator<MsgUseGiftCode>(1008413483U);
        }
    }
}
