/*
 * Request message with no fields. Its constructor sets the MsgId it is registered under, and the
 * empty Read and Write leave the body empty.
 */
using System;
using System.CodeDom.Compiler;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
  [Serializable, ProtoContract(Name="MsgRequestChangeAutoBuyDrawKeyState")]
  public class MsgRequestChangeAutoBuyDrawKeyState : ProtoBuf.Net.Msg
  {

    public MsgRequestChangeAutoBuyDrawKeyState()
    {
      MsgId = 1395567539;
    }

    public override void Read(ProtoReader reader)
    {
    }

    public override void Write(ProtoWriter writer)
    {
    }

    public XLua.LuaTable extend;
  }


}
