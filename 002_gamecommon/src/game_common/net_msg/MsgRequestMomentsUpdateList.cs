/*
 * Request with no fields: Read and Write do nothing, so only the MsgId set in the constructor
 * tells it apart.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestMomentsUpdateList")]
    public class MsgRequestMomentsUpdateList : Msg
    {
        public MsgRequestMomentsUpdateList()
        {
            MsgId = 1920377982u;
        }
        public override void Read(ProtoReader reader)
        {
        }
        public override void Write(ProtoWriter writer)
        {
        }
    }
}
