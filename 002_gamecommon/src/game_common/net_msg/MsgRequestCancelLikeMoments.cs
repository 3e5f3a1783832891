/*
 * Request holding a single string uid as protobuf field 1, with MsgId fixed in the constructor to
 * the value it is registered under.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestCancelLikeMoments")]
    public class MsgRequestCancelLikeMoments : Msg
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string uid = "";
        public MsgRequestCancelLikeMoments()
        {
            MsgId = 1694282071u;
        }
        public override void Read(ProtoReader reader)
        {
            int nextField = -1;
            // Field numbers other than 1 are skipped, so data that carries extra fields still
            // decodes.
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
            // An empty uid writes nothing, leaving the message body empty; reading that back gives
            // an empty uid again.
            if(uid != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(uid, writer);
            }
        }
    }
}
