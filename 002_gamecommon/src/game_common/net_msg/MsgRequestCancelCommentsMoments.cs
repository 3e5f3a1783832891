/*
 * Request carrying a string uid and a numeric comment_id, encoded by hand as protobuf fields 1 and
 * 2. Read fills the fields in whatever order they arrive. Write emits them in field-number order
 * and leaves out an empty uid and a zero comment_id.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestCancelCommentsMoments")]
    public class MsgRequestCancelCommentsMoments : Msg
    {
        /// <summary>
        /// Declared before uid but numbered 2, so Write still puts it after uid on the wire; field
        /// numbers, not declaration order, decide the encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"comment_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint comment_id = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string uid = "";
        public MsgRequestCancelCommentsMoments()
        {
            MsgId = 2787580455u;
        }
        public override void Read(ProtoReader reader)
        {
            int nextField = -1;
            while ((nextField = reader.ReadFieldHeader()) > 0)
                switch (nextField)
                {
                    case 1:
                        uid = reader.ReadString();
                        break;
                    case 2:
                        comment_id = reader.ReadUInt32();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
        }
        public override void Write(ProtoWriter writer)
        {
            // An empty uid is omitted, and Read then leaves uid at its initializer of an empty
            // string, so empty and absent decode the same.
            if(uid != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(uid, writer);
            }
            if(comment_id != default(uint))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(comment_id, writer);
            }
        }
    }
}
