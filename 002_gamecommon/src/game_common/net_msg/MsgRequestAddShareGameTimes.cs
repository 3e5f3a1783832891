/*
 * Defines a request message with no payload fields: its constructor sets MsgId, and its Read and
 * Write overrides do nothing, so this class never fills the extend table.
 */
using System;
using XLua;
using ProtoBuf;
namespace game_common.net_msg
{
    [global::System.Serializable, ProtoContract(Name = @"MsgRequestAddShareGameTimes")]
    public class MsgRequestAddShareGameTimes : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;

        public MsgRequestAddShareGameTimes()
        {
            MsgId = 2251471249u;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {            
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
}
