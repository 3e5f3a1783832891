/*
 * Registers the five refinery data types with MsgFactory, each under the same id its constructor
 * assigns to MsgId.
 */
namespace game_common.net_msg
{
    public class Refinery_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<RefineryGrid>(889582606U);
            MsgFactory.RegCreator<RefineryItem>(71174183U);
            MsgFactory.RegCreator<MsgRefineryList>(437766940U);
            MsgFactory.RegCreator<RefineryList>(1609422113U);
            MsgFactory.RegCreator<RefineryInfo>(3500940398U);
        }
    }
}
