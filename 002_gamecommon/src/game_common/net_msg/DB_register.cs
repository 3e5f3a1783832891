/*
 * Registers each table message type with MsgFactory under a numeric id; the ids for Account,
 * PlayerName, PlayerRecord and PayRecord equal the MsgId their constructors set.
 */
namespace game_common.net_msg
{
    public class DB_register
    {
        public static  void Register()
        {
            MsgFactory.RegCreator<Account>(708923515u);
            MsgFactory.RegCreator<PlayerName>(3501570210u);
            MsgFactory.RegCreator<PlayerRecord>(592973679u);
            MsgFactory.RegCreator<PayRecord>(2978148912u);
            MsgFactory.RegCreator<PlayerPaySum>(3210251720u);
            MsgFactory.RegCreator<ShareFeedback>(3997734565u);
            MsgFactory.RegCreator<ShareDownloadRecord>(3439874283u);
            MsgFactory.RegCreator<IpForbiddenRecord>(695640829u);
        }
    }
}
