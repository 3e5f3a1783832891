/*
 * Request message with no named fields: the constructor only sets MsgId, and Read and Write are
 * empty, so it carries no body and extend stays null.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = "MsgReqDailyActivityBackList")]
    public class MsgReqDailyActivityBackList : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;

        public MsgReqDailyActivityBackList()
        {
            this.MsgId = 211210424u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }

    }
}
