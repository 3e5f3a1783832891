/*
 * Request with no body of its own: Read and Write do nothing, so only the message id set in the
 * constructor distinguishes it.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using XLua;

    [ProtoContract(Name="MsgShowHouseRequest"), Serializable]
    public class MsgShowHouseRequest : Msg
    {
        public MsgShowHouseRequest()
        {
            base.MsgId = 2661618412u;
        }

        public override void Read(ProtoReader reader)
        {
        }

        public override void Write(ProtoWriter writer)
        {
        }

        public LuaTable extend;
    }
}
