/*
 * Request carrying one unsigned player_id as varint protobuf field 1, read when present and
 * written only when non-zero.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestMomentsPlayerReceiveGift")]
    public class MsgRequestMomentsPlayerReceiveGift : Msg
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint player_id = default(uint);
        public MsgRequestMomentsPlayerReceiveGift()
        {
            // Matches the id this type is registered under in MomentsMsg_register.
            MsgId = 2602841808u;
        }
        public override void Read(ProtoReader reader)
        {
            int nextField = -1;
            // Fields other than 1 are passed over with SkipField, so the loop keeps its place in
            // the data.
            while ((nextField = reader.ReadFieldHeader()) > 0)
                switch (nextField)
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
            // A player_id of 0 produces an empty body, and reading that body back leaves player_id
            // at its default of 0.
            if(player_id != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(player_id, writer);
            }
        }
    }
}
