/*
 * Protobuf request with no fields of its own. Read and Write are empty, so the message writes no
 * body bytes and Read consumes nothing from the reader.
 */
using System;
using ProtoBuf;
using XLua;
namespace game_common.net_msg
{
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgRecommendPlayerListRequest")]
    public partial class MsgRecommendPlayerListRequest : ProtoBuf.Net.Msg {
        public LuaTable extend;
        public MsgRecommendPlayerListRequest() {
            MsgId = 0xF9AB01D6;
        }

        public override void Read(ProtoReader reader)
        {
        }

        public override void Write(ProtoWriter writer)
        {
        }
    }
}
