/*
 * Empty request whose Read and Write consume and emit nothing; its meaning rests only on the MsgId
 * the constructor sets.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestMomentsUpdateNum")]
    public class MsgRequestMomentsUpdateNum : Msg
    {
        public MsgRequestMomentsUpdateNum()
        {
            MsgId = 1632976836u;
        }
        public override void Read(ProtoReader reader)
        {
        }
        public override void Write(ProtoWriter writer)
        {
        }
    }
}
