/*
 * Copy takes both strings from src as they are. Merge takes each one only when it isn't "", so an
 * empty src.gift_code keeps dest's value.
 */
namespace game_common.net_msg
{

	public class MsgUseGiftCodeHelper
	{
		public static void Copy(MsgUseGiftCode dest, MsgUseGiftCode src)
		{
                dest.gift_code = src.gift_code;
                dest.gameid = src.gameid;
		}
        
        public static void Merge(MsgUseGiftCode dest, MsgUseGiftCode src)
        {
            if (src.gift_code != "" )
            {
                dest.gift_code = src.gift_code;
            }
            if (src.gameid != "" )
            {
                dest.gameid = src.gameid;
            }
        }
	}
}
