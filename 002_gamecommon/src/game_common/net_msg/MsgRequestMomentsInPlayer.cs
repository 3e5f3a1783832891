/*
 * Request combining a MomentRequestUpdateOp sub-message in field 1 with an unsigned player_id
 * varint in field 2. Read handles either field in any order and builds req_data only when field 1
 * is present. Write emits req_data framed as a sub-item when it is non-null, and player_id only
 * when it is non-zero.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;


namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestMomentsInPlayer")]
    public class MsgRequestMomentsInPlayer : Msg
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"req_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public MomentRequestUpdateOp req_data = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint player_id = default(uint);
        public MsgRequestMomentsInPlayer()
        {
            MsgId = 3503009819u;
        }
        public override void Read(ProtoReader reader)
        {
            int nextField = -1;
            while ((nextField = reader.ReadFieldHeader()) > 0)
                switch (nextField)
                {
                    case 1:
                        // The token from StartSubItem must be passed to the matching EndSubItem,
                        // which returns the reader to the outer message so that field 2 can
                        // follow.
                        var subItemToken = ProtoReader.StartSubItem(reader);
                        if(req_data == null)
                            req_data = new MomentRequestUpdateOp();
                        req_data.Read(reader);
                        ProtoReader.EndSubItem(subItemToken,reader);
                        break;
                    case 2:
                        player_id = reader.ReadUInt32();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
        }
        public override void Write(ProtoWriter writer)
        {
            if(req_data != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(req_data, writer);
                req_data.Write(writer);
                ProtoWriter.EndSubItem(token,writer);
            }
            // A player_id of 0 is not sent, so the receiver cannot tell 0 from an absent id; both
            // read as 0.
            if(player_id != default(uint))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(player_id, writer);
            }
        }
    }
}
