/*
 * Registers the refinery check, decomposition, open-grid, refinery, refinery-all, extract and
 * extract-all request and response types with MsgFactory, one id per type. For the two check
 * messages defined here, the ids equal the MsgId their constructors set, the same pairing the
 * other register methods in this namespace follow.
 */
namespace game_common.net_msg
{
    public class RefineryMsg_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<MsgCheckRefineryResquest>(1143545231U);
            MsgFactory.RegCreator<MsgCheckRefineryResponse>(537414871U);
            MsgFactory.RegCreator<MsgDecompositionRequest>(1903223065U);
            MsgFactory.RegCreator<MsgDecompositionResponse>(988465792U);
            MsgFactory.RegCreator<MsgOpenGridRequest>(3158205694U);
            MsgFactory.RegCreator<MsgOpenGridResponse>(71955422U);
            MsgFactory.RegCreator<MsgRefineryRequest>(3734605160U);
            MsgFactory.RegCreator<MsgRefineryResponse>(491217478U);
            MsgFactory.RegCreator<MsgRefineryAllRequest>(3976168244U);
            MsgFactory.RegCreator<MsgRefineryAllResponse>(2141723031U);
            MsgFactory.RegCreator<MsgExtractRequest>(2763712953U);
            MsgFactory.RegCreator<MsgExtractResponse>(3974734688U);
            MsgFactory.RegCreator<MsgExtractAllRequest>(3275883416U);
            MsgFactory.RegCreator<MsgExtractAllResponse>(2699512788U);
        }
    }
}
