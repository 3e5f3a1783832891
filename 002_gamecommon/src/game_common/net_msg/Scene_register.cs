/*
 * Registers a creator with MsgFactory for each of twenty message types, each call keyed by a
 * numeric id.
 */
namespace game_common.net_msg
{
    public class Scene_register
    {
        public static void Register()
        {
            // Each id equals the MsgId that the registered type's constructor sets, for example
            // 2333252553 for MsgRequestLoginScene. Adding or changing a message therefore means
            // keeping the same number in both places.
            MsgFactory.RegCreator<MsgRequestLoginScene>(2333252553u);
            MsgFactory.RegCreator<MsgRequestTransferScene>(1864898728u);
            MsgFactory.RegCreator<MsgMapUrl>(2281275480u);
            MsgFactory.RegCreator<MsgPlayerMove>(1278377070u);
            MsgFactory.RegCreator<MsgKickPlayer>(4036721992u);
            MsgFactory.RegCreator<MsgRequestPassPlayer>(2265864821u);
            MsgFactory.RegCreator<MsgResponsePassPlayer>(18349847u);
            MsgFactory.RegCreator<MsgDropItem>(1917666135u);
            MsgFactory.RegCreator<MsgDoRevival>(767412890u);
            MsgFactory.RegCreator<MsgNoftifyClientInDeamon>(419219981u);
            MsgFactory.RegCreator<MsgNoftifyClientInNormal>(3254142233u);
            MsgFactory.RegCreator<MsgGateGmOrder>(344771547u);
            MsgFactory.RegCreator<MsgGameObjSpeak>(4063560415u);
            MsgFactory.RegCreator<MsgUpdateGameObjPos>(1831244542u);
            MsgFactory.RegCreator<MsgSceneBroad>(627196023u);
            MsgFactory.RegCreator<OtherPlayerEquipInfo>(1223868038u);
            MsgFactory.RegCreator<OtherPlayerInfo>(2805371616u);
            MsgFactory.RegCreator<MsgRequestLookOtherPlayerInfo>(2136717048u);
            MsgFactory.RegCreator<MsgResponseLookOtherPlayerInfo>(3586971882u);
            MsgFactory.RegCreator<MsgPlayerMoveResp>(1313014329u);
        }
    }
}
