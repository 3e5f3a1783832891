/*
 * Answers a praise request with an int result, the int content_id and an optional nested
 * ActivityContentInfo, serialized by hand over protobuf. Read stores fields 1 and 2 directly and
 * decodes field 3 as a sub-message through ActivityContentInfo.Read. Any other field number goes
 * into the Lua table in extend, which is created on first use. Write sends the ints only when they
 * are not zero, and the sub-message only when content_info is not null.
 */
using System;

using ProtoBuf;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponsePraise")]
    public class MsgResponsePraise : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgResponsePraise() { MsgId = (uint)0x5f5b594e; }

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
        public int result;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
        public int content_id;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"content_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
        public ActivityContentInfo content_info;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Only extend is reset. result, content_id and content_info keep their earlier state
            // when a field is missing.
            this.extend = null;
            int field = 0;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        this.result = reader.ReadInt32();
                        break;
                    case 2:
                        this.content_id = reader.ReadInt32();
                        break;
                    case 3:
                        {
                            // The sub-item token bounds reading to the nested bytes and must be
                            // closed with EndSubItem before the outer loop reads its next header.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // An existing content_info is read into again instead of being
                            // replaced, so any state it keeps depends on ActivityContentInfo.Read.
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
			// For example, result 0 with content_id 7 writes only 0x10 0x07, which is the header
			// for field 2 followed by the value.
			if (result != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
			if (content_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(content_id, writer);
			}
            // content_info is sent as length-delimited field 3 and is skipped entirely when it is
            // null.
            if (this.content_info != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(this.content_info, writer);
                this.content_info.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }


    }

}
