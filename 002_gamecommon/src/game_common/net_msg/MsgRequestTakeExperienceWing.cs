/*
 * Defines a request message with no fields: the constructor assigns MsgId, and Read and Write are
 * empty, so nothing is read from or written to the stream.
 */
using System;
using XLua;
using ProtoBuf;
namespace game_common.net_msg
{
    [global::System.Serializable, ProtoContract(Name = @"MsgRequestTakeExperienceWing")]
    public class MsgRequestTakeExperienceWing : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;

        public MsgRequestTakeExperienceWing()
        {
            MsgId = 748847323u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {            
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {            
        }
    }
}
