/*
 * Hands MsgFactory ten message types in one static Register call, each paired with its own numeric
 * id.
 */
using Pathfinding;
using XLua;
using ProtoBuf;

namespace game_common.net_msg
{
    public class ImmortalMsg_register
    {
      public static void Register()
      {
		MsgFactory.RegCreator<ImmortalItems>(976570695);
		MsgFactory.RegCreator<MsgRequestImmortalUpStart>(3507029618);
		MsgFactory.RegCreator<MsgRequestImmortalBreak>(908365717);
		MsgFactory.RegCreator<MsgRequestChangeImmortal>(2824279645);
		MsgFactory.RegCreator<MsgRequestImmortalShow>(3749730400);
		MsgFactory.RegCreator<MsgRequestImmortalTrans>(1249493490);
		MsgFactory.RegCreator<MsgRequestImmortalInfo>(638038070);
		MsgFactory.RegCreator<MsgResponseImmortalInfo>(3614468205);
		MsgFactory.RegCreator<MsgRequestGiftImmortalItems>(624350931);
		MsgFactory.RegCreator<MsgResponseGiftImmortalItems>(3574339414);
      }
    }
}
