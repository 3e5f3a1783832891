/*
 * Calls MsgFactory.RegCreator for each formation message type, passing the same number that type's
 * constructor stores in MsgId; each pair must stay equal.
 */
using XLua;


namespace game_common.net_msg
{
    public class FormationMsg_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<MsgRequestOpenFormaiton>(1818577528);
            MsgFactory.RegCreator<MsgRequestSetFormation>(636838424);
            MsgFactory.RegCreator<FormationAddExpUseItem>(2690602382);
            MsgFactory.RegCreator<MsgRequestUpgradeFormationExp>(2066568246);
            MsgFactory.RegCreator<MsgResponseUpgradeFormationLevel>(2170411073);
        }
    }
}
