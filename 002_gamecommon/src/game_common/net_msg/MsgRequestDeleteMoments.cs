/*
 * Request carrying one string uid as protobuf field 1. Read assigns it when present and skips any
 * other field, and Write sends nothing when uid is empty.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestDeleteMoments")]
    public class MsgRequestDeleteMoments : Msg
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string uid = "";
        public MsgRequestDeleteMoments()
        {
            // Matches the id passed to RegCreator for this type.
            MsgId = 1257896245u;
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
                    default:
                        reader.SkipField();
                        break;
                }
        }
        public override void Write(ProtoWriter writer)
        {
            // An empty uid is not written, and decoding such a message leaves uid as the empty
            // string it starts with.
            if(uid != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(uid, writer);
            }
        }
    }
}
