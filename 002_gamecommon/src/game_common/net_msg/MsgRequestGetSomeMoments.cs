/*
 * Request carrying a list of string uids as repeated protobuf field 1, with one header and value
 * per entry. Read collects consecutive entries in a tight loop and appends them to uid_list. Write
 * emits one field 1 per element and nothing for an empty list.
 */
using System.Collections.Generic;
using System;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestGetSomeMoments")]
    public class MsgRequestGetSomeMoments : Msg
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"uid_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> uid_list = new global::System.Collections.Generic.List<string>();
        public MsgRequestGetSomeMoments()
        {
            MsgId = 422812076u;
        }
        public override void Read(ProtoReader reader)
        {
            int nextField = -1;
            while ((nextField = reader.ReadFieldHeader()) > 0)
                switch (nextField)
                {
                    case 1:
                        // count holds the current field number, here 1. TryReadFieldHeader(count)
                        // consumes the next header only when it carries that same number, so a run
                        // of uids is read without returning to the switch.
                        int count = reader.FieldNumber;
                        do
                        {
                            // Entries are appended to what the list already holds, starting from
                            // the empty list the field initializer creates.
                            uid_list.Add(reader.ReadString());
                        } while (reader.TryReadFieldHeader(count));
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
        }
        public override void Write(ProtoWriter writer)
        {
            if (uid_list != null)
            {
                foreach (string i in uid_list)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    ProtoWriter.WriteString(i, writer);
                }
            }
        }
    }
}
