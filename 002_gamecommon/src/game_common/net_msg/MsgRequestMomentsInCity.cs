/*
 * Request made of two sub-messages: a MomentRequestUpdateOp in field 1 and a CityMomentInfo in
 * field 2. Each is read between its own StartSubItem and EndSubItem pair into an object created on
 * first use. Each is written with the same framing when non-null, field 1 before field 2.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestMomentsInCity")]
    public class MsgRequestMomentsInCity : Msg
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"req_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public MomentRequestUpdateOp req_data = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"city_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public CityMomentInfo city_code = null;
        public MsgRequestMomentsInCity()
        {
            MsgId = 1642098859u;
        }
        public override void Read(ProtoReader reader)
        {
            int nextField = -1;
            while ((nextField = reader.ReadFieldHeader()) > 0)
                switch (nextField)
                {
                    case 1:
                        var subItemToken = ProtoReader.StartSubItem(reader);
                        if (req_data == null)
                            req_data = new MomentRequestUpdateOp();
                        req_data.Read(reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                        break;
                    case 2:
                        // A separate token variable is needed because subItemToken, declared in
                        // case 1, is in scope for the whole switch block. Each token must go to
                        // the EndSubItem that matches its own StartSubItem.
                        var subItemTokenCity = ProtoReader.StartSubItem(reader);
                        // If field 2 repeats, the later sub-message is read into the same
                        // CityMomentInfo rather than a fresh one.
                        if (city_code == null)
                            city_code = new CityMomentInfo();
                        city_code.Read(reader);
                        ProtoReader.EndSubItem(subItemTokenCity, reader);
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
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(req_data, writer);
                req_data.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // A null city_code is left out, and the reader then keeps city_code null.
            if(city_code != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                var token_i = ProtoWriter.StartSubItem(city_code,writer);
                city_code.Write(writer);
                ProtoWriter.EndSubItem(token_i,writer);
            }
        }
    }
}
