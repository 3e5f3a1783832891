/*
 * Register passes HuntWarJoinGuildListData and PlayerHuntWarData to MsgFactory.RegCreator, using
 * the same ids their constructors set as MsgId.
 */
namespace game_common.net_msg
{
    public class HuntWar_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<HuntWarJoinGuildListData>(2184464832u);
            MsgFactory.RegCreator<PlayerHuntWarData>(2157145941u);
        }
    }
}
