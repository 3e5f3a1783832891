/*
 * Request carrying a string uid, a comments text and a nested MomentsPlayerData receive_player, as
 * protobuf fields 1, 2 and 3. Strings go on the wire as length-delimited values. receive_player is
 * framed as a sub-message, so its own Read and Write run between StartSubItem and EndSubItem.
 * Empty strings and a null receive_player are left out when writing.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestCommentsMoments")]
    public class MsgRequestCommentsMoments : Msg
    {
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"receive_player", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public MomentsPlayerData receive_player = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string uid = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"comments", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string comments = "";
        public MsgRequestCommentsMoments()
        {
            MsgId = 3703170148u;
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
                        comments = reader.ReadString();
                        break;
                    case 3:
                        // StartSubItem limits the reader to the sub-message's length, so the
                        // nested Read loop stops at its end instead of consuming a uid or comments
                        // field that follows.
                        var subItemToken = ProtoReader.StartSubItem(reader);
                        // An existing receive_player is reused, so a second field 3 in the same
                        // data is read into the object already filled rather than replacing it.
                        if(receive_player == null)
                            receive_player = new MomentsPlayerData();
                        receive_player.Read(reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
        }
        public override void Write(ProtoWriter writer)
        {
            if(uid != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(uid, writer);
            }
            if(comments != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(comments, writer);
            }
            if(receive_player != null)
            {
                // WireType.String marks a length-delimited entry; StartSubItem and EndSubItem
                // supply the length around whatever receive_player.Write emits.
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(receive_player, writer);
                receive_player.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }
}
