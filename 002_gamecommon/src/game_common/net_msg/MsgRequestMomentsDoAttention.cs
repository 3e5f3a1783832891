/*
 * Request carrying two unsigned integers, attention_id and op_type, as varint protobuf fields 1
 * and 2. Read assigns whichever fields arrive and skips others. Write sends each one only when it
 * is non-zero, so a zero value and a missing field decode alike.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestMomentsDoAttention")]
    public class MsgRequestMomentsDoAttention : Msg
    {
        /// <summary>
        /// TwosComplement in the attribute corresponds to the plain varint encoding that Write
        /// produces with WireType.Variant and WriteUInt32.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"attention_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint attention_id = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"op_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint op_type = default(uint);
        public MsgRequestMomentsDoAttention()
        {
            MsgId = 735227546u;
        }
        public override void Read(ProtoReader reader)
        {
            int nextField = -1;
            while ((nextField = reader.ReadFieldHeader()) > 0)
                switch (nextField)
                {
                    case 1:
                        attention_id = reader.ReadUInt32();
                        break;
                    case 2:
                        op_type = reader.ReadUInt32();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
        }
        public override void Write(ProtoWriter writer)
        {
            // Example: attention_id 0 and op_type 2 writes only field 2, and reading it back
            // leaves attention_id at 0.
            if(attention_id!=default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(attention_id, writer);
            }
            if(op_type!=default(uint))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(op_type, writer);
            }
        }
    }
}
