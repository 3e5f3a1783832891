/*
 * Answers a content request with one nested ActivityContentInfo, serialized by hand over protobuf.
 * Read decodes field 1 as a length-delimited sub-message through ActivityContentInfo.Read and
 * gathers any other field number into the Lua table in extend. Write emits the sub-message only
 * when content_info is not null and brackets it so the writer can put its length in front.
 */
using System;

using ProtoBuf;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseGetActivityContent")]
    public class MsgResponseGetActivityContent : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgResponseGetActivityContent() { MsgId = (uint)0x5dee7c6a; }

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"content_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
        public ActivityContentInfo content_info;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int field = 0;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            // StartSubItem limits reading to the nested message's bytes, and
                            // EndSubItem must follow so that reading resumes in the outer message
                            // after it.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // An existing content_info is reused, so its result depends on how
                            // ActivityContentInfo.Read treats values already in the instance.
                            if(this.content_info == null)
                                this.content_info = new global::game_common.net_msg.ActivityContentInfo();
                            this.content_info.Read(reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            break;
                        }
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, field);
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // A null content_info writes nothing, and the receiver's content_info stays null.
            if (this.content_info != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                // The token from StartSubItem must be passed back to EndSubItem after the nested
                // Write so the sub-message's length is recorded.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(this.content_info, writer);
                this.content_info.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }


    }

}
