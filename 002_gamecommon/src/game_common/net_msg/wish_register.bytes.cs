/*
 * Registers WishRecord with MsgFactory under its constructor's MsgId.
 */
namespace game_common.net_msg
{
    public class Wish_register
    {
        public static void Register()
        {
			MsgFactory.RegCreator<global::game_common.net_msg.WishRecord>(2934792158u);
		}
    }
}
