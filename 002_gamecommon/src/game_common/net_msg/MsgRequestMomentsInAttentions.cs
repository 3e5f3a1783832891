/*
 * Request whose only content is a MomentRequestUpdateOp sub-message in field 1, so op_type and
 * op_time travel nested inside this message. Read delegates to req_data.Read between StartSubItem
 * and EndSubItem, and Write frames req_data the same way. A null req_data produces an empty body.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestMomentsInAttentions")]
    public class MsgRequestMomentsInAttentions : Msg
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"req_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public MomentRequestUpdateOp req_data = null;
        public MsgRequestMomentsInAttentions()
        {
            MsgId = 1423882705u;
        }
        public override void Read(ProtoReader reader)
        {
            int nextField = -1;
            while ((nextField = reader.ReadFieldHeader()) > 0)
                switch (nextField)
                {
                    case 1:
                        var subItemToken = ProtoReader.StartSubItem(reader);
                        // The nested object is created only when field 1 arrives, so req_data
                        // stays null if the data lacks it.
                        if (req_data == null)
                            req_data = new MomentRequestUpdateOp();
                        req_data.Read(reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
        }
        public override void Write(ProtoWriter writer)
        {
            if (req_data != null)
            {
                // The header comes first, then StartSubItem, the nested Write and EndSubItem; this
                // order gives the length-delimited framing that the reader's StartSubItem expects.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(req_data, writer);
                req_data.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }
}
