/*
 * Request holding one string uid as protobuf field 1, laid out the same way as the cancel-like
 * request but registered under its own id.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestLikeMoments")]
    public class MsgRequestLikeMoments : Msg
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string uid = "";
        public MsgRequestLikeMoments()
        {
            MsgId = 616319038u;
        }
        public override void Read(ProtoReader reader)
        {
            int nextField = -1;
            // The loop ends when ReadFieldHeader returns 0; field numbers other than 1 are
            // skipped.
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
            // An empty uid is omitted, so a message with no uid has an empty body and decodes back
            // to an empty uid.
            if(uid != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(uid, writer);
            }
        }
    }
}
