/*
 * Answers a content-list request with an int result and a repeated list of ActivityContentInfo,
 * serialized by hand over protobuf. Read stores field 1 and collects each field 2 entry as a
 * sub-message appended to activity_lists. Any other field number goes into the Lua table in
 * extend. Write emits result when it is not zero, then one length-delimited field 2 per list item
 * in list order.
 */
using System;

using ProtoBuf;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseGetActivityContentList")]
    public class MsgResponseGetActivityContentList : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgResponseGetActivityContentList() { MsgId = (uint)0x38ad225e; }

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
        public int result;

		[global::ProtoBuf.ProtoMember(2, Name=@"activity_lists", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ActivityContentInfo> activity_lists = new global::System.Collections.Generic.List<ActivityContentInfo>();

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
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
                        {
                            // The field number is kept so that TryReadFieldHeader can keep
                            // consuming entries while the next header repeats field 2.
                            int fieldNumber = reader.FieldNumber;
                            // Each run of field 2 entries clears the list first. If field 2
                            // entries come in two runs split by another field, only the later run
                            // remains.
                            this.activity_lists.Clear();
                            do
                            {
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                // A new ActivityContentInfo is made for each entry, so entries
                                // never share an instance.
                                ActivityContentInfo product = new ActivityContentInfo();
                                product.Read(reader);
                                this.activity_lists.Add(product);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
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
			if (result != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
            // An empty list writes nothing for field 2, and the receiver gets an empty list.
            if (this.activity_lists != null)
            {
                foreach (global::game_common.net_msg.ActivityContentInfo i in this.activity_lists)
                {
                    // Every item gets its own header and sub-item bracket, since repeated
                    // sub-messages are not packed.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)i, writer);
                    i.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }


    }

}
