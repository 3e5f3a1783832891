/*
 * Holds two unsigned integers, op_type and op_time, as protobuf fields 1 and 2, and encodes them
 * by hand through ProtoReader and ProtoWriter. It is registered as a message with its own id, and
 * the MsgRequestMomentsIn requests also embed it as their req_data sub-message, so its Read runs
 * inside their StartSubItem and EndSubItem calls.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MomentRequestUpdateOp")]
    public class MomentRequestUpdateOp : Msg
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"op_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint op_type = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"op_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint op_time = default(uint);
        public MomentRequestUpdateOp()
        {
            // Must equal the id passed to RegCreator for this type in MomentsMsg_register.
            MsgId = 3277712387u;
        }
        public override void Read(ProtoReader reader)
        {
            int nextField = -1;
            // ReadFieldHeader returns 0 at the end of the data or of the enclosing sub-item, which
            // ends the loop; fields are handled in whatever order they arrive.
            while ((nextField = reader.ReadFieldHeader()) > 0)
                switch (nextField)
                {
                    case 1:
                        op_type = reader.ReadUInt32();
                        break;
                    case 2:
                        op_time = reader.ReadUInt32();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
        }
        public override void Write(ProtoWriter writer)
        {
            // A zero value is not written, so the reader sees the field as absent and keeps its
            // default of 0; the decoded result is the same either way.
            if(op_type != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(op_type, writer);
            }
            if(op_time != default(uint))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(op_time, writer);
            }
        }
    }
}
