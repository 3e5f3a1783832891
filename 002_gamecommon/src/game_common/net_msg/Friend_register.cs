/*
 * Calls MsgFactory.RegCreator once per friend-related type; for FriendStruct the number equals the
 * MsgId its constructor sets.
 */
using XLua;


namespace game_common.net_msg
{
    public class Friend_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<FriendStruct>(488416306);
            MsgFactory.RegCreator<FriendGroupData>(3625350015);
            MsgFactory.RegCreator<FriendRecord>(1018883213);
            MsgFactory.RegCreator<FriendGiftStruct>(2212811679);
            MsgFactory.RegCreator<PlayerIconData>(2580357752);
            MsgFactory.RegCreator<CityData>(2074576748);
        }
    }
}
