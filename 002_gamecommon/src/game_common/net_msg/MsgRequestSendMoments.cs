/*
 * Request that bundles a contents string (field 1), a repeated list of PicData sub-messages (field
 * 2), a CityMomentInfo (field 3) and a ChatVoice (field 4). Read dispatches on each field header,
 * builds the nested objects and frames each sub-message with StartSubItem and EndSubItem. Write
 * emits the fields in field-number order and skips an empty contents, a null single sub-message
 * and a null list. Each PicData gets its own header on the wire, so the list is encoded as
 * repeated entries rather than as one block.
 */
using System.Collections.Generic;
using System;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestSendMoments")]
    public class MsgRequestSendMoments : Msg
    {
        /// <summary>
        /// Declared first but numbered 3; the wire order comes from Write, which handles fields 1
        /// to 4 in sequence.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"city_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public CityMomentInfo city_info = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"voice_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ChatVoice voice_data = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"contents", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string contents = "";
        [global::ProtoBuf.ProtoMember(2, Name = @"pic_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PicData> pic_data = new global::System.Collections.Generic.List<PicData>();
        public MsgRequestSendMoments()
        {
            MsgId = 2243157356u;
        }
        public override void Read(ProtoReader reader)
        {
            int nextField = -1;
            while ((nextField = reader.ReadFieldHeader()) > 0)
                switch (nextField)
                {
                    case 1:
                        contents = reader.ReadString();
                        break;
                    case 2:
                        // count holds field number 2. TryReadFieldHeader(count) keeps the do-while
                        // reading PicData entries only while the next header is also field 2, and
                        // then control goes back to the switch.
                        int count = reader.FieldNumber;
                        do
                        {
                            SubItemToken tmpSubItemPicData = ProtoReader.StartSubItem(reader);
                            // Each entry gets a fresh PicData, unlike the single sub-messages
                            // below, which reuse an existing object.
                            PicData tmppic_data = new PicData();
                            tmppic_data.Read(reader);
                            pic_data.Add(tmppic_data);
                            ProtoReader.EndSubItem(tmpSubItemPicData, reader);
                        } while (reader.TryReadFieldHeader(count));
                        break;
                    case 3:
                        var subItemToken = ProtoReader.StartSubItem(reader);
                        if (city_info == null)
                            city_info = new CityMomentInfo();
                        city_info.Read(reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                        break;
                     case 4:
                        var voice_data_token = ProtoReader.StartSubItem(reader);
                        if(voice_data == null)
                            voice_data = new ChatVoice();
                        voice_data.Read(reader);
                        ProtoReader.EndSubItem(voice_data_token, reader);
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
        }
        public override void Write(ProtoWriter writer)
        {
            if(contents != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(contents, writer);
            }
            if(pic_data != null)
            {
                foreach(PicData i in pic_data)
                {
                    // Header, StartSubItem, element Write and EndSubItem repeat for each element.
                    // Example: two PicData items produce two separate field-2 entries, each with
                    // its own length.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(i, writer);
                    i.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            if(city_info != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token_i = ProtoWriter.StartSubItem(city_info, writer);
                city_info.Write(writer);
                ProtoWriter.EndSubItem(token_i, writer);
            }
            // voice_data is written last, as field 4, and only when set; a missing voice decodes
            // to a null voice_data.
            if(voice_data != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token_voice = ProtoWriter.StartSubItem(voice_data, writer);
                voice_data.Write(writer);
                ProtoWriter.EndSubItem(token_voice, writer);
            }
        }
    }
}
