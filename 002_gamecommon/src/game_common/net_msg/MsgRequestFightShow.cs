/*
 * Request message with no fields: Read consumes nothing and Write emits an empty body, so only the
 * MsgId set in the constructor identifies it.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    [Serializable]
    [ProtoContract(Name = "MsgRequestFightShow")]
    public class MsgRequestFightShow : Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestFightShow()
        {
            MsgId = 2211783469u;
        }

        public override void Read(ProtoReader reader)
        {
        }

        public override void Write(ProtoWriter writer)
        {
        }
    }
}
