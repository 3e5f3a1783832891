/*
 * Registers nine draw request and response message types with MsgFactory, each under a fixed id.
 * For the message types whose constructors appear alongside, such as MsgRequestPlayerDraw, the id
 * equals the MsgId that constructor sets.
 */
using ProtoBuf.Net;
using ProtoBuf;

namespace game_common.net_msg
{
  public class DrawMsg_register
  {
    public static void Register()
    {
      MsgFactory.RegCreator<MsgRequestPlayerDraw>(3900172961);
      MsgFactory.RegCreator<MsgRequestAddOneItemToBag>(684462646);
      MsgFactory.RegCreator<MsgRequestAddAllItemToBag>(1703170851);
      MsgFactory.RegCreator<MsgRequestChangeAutoBuyDrawKeyState>(1395567539);
      MsgFactory.RegCreator<MsgResponsePlayerDraw>(1852723139);
      MsgFactory.RegCreator<MsgRequestPlayerDrawRecord>(2108006063);
      MsgFactory.RegCreator<MsgResponsePlayerDrawRecord>(1224171327);
      MsgFactory.RegCreator<MsgRequestPlayerDrawCnt>(2478952897);
      MsgFactory.RegCreator<MsgResponsePlayerDrawCnt>(1871261285);
    }

  }
}
