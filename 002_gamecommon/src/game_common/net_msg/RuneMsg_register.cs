/*
 * Binds each rune message type to a numeric id in MsgFactory, one RegCreator call per type. For
 * every class defined in RuneMsgDefine, the number equals the MsgId its constructor sets.
 */
namespace game_common.net_msg
{
    public class RuneMsg_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<MsgRequestUseRune>(1896525690);
            MsgFactory.RegCreator<MsgRequestUnloadRune>(3482248755);
            MsgFactory.RegCreator<MsgRequestDecomposeRune>(3744150728);
            MsgFactory.RegCreator<MsgRequestAllUnloadRune>(3529755132);
            MsgFactory.RegCreator<MsgRequestRuneStrength>(1485558819);
            MsgFactory.RegCreator<MsgRequestBuyRune>(2688193700);
            MsgFactory.RegCreator<MsgResponseBuyRune>(57079377);
            MsgFactory.RegCreator<MsgRequestRuneCompose>(580261515);
            MsgFactory.RegCreator<MsgResponseRuneCompose>(2175536986);
        }
    }
}
