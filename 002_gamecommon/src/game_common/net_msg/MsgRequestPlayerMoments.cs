/*
 * Request carrying one unsigned player_id as varint protobuf field 1. It has the same shape as the
 * gift request and differs only in MsgId.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestPlayerMoments")]
    public class MsgRequestPlayerMoments : Msg
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint player_id = default(uint);
        public MsgRequestPlayerMoments()
        {
            MsgId = 2553105801u;
        }
        public override void Read(ProtoReader reader)
        {
            int nextField = -1;
            // The loop ends when ReadFieldHeader returns 0, and any field other than 1 is skipped.
            while((nextField = reader.ReadFieldHeader()) > 0)
                switch(nextField)
                {
                      case 1:
                        player_id = reader.ReadUInt32();
                        break;
                      default:
                        reader.SkipField();
                        break;
                }
        }
        public override void Write(ProtoWriter writer)
        {
            // A zero player_id is omitted, which reads back as 0.
            if(player_id != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(player_id, writer);
            }
        }
    }
}
