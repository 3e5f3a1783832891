/*
 * Wraps a repeated list of ActivityItemInfo entries as field 1, with each entry encoded as a
 * length-delimited sub-message. Read decodes each entry with ActivityItemInfo.Read between
 * StartSubItem and EndSubItem, and routes other field numbers to the Lua extend table. Write
 * mirrors this with one field header per entry. MsgResponseAcvitityLight reads and writes lists of
 * this type through the same calls.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;
using ProtoBuf.Net;
namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActivityItemList")]
    public class ActivityItemList : ProtoBuf.Net.Msg
    {

        public ActivityItemList()
        {
            MsgId = 4135424416;
        }
        [global::ProtoBuf.ProtoMember(1, Name = @"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ActivityItemInfo> item_list = new List<ActivityItemInfo>();

        public global::XLua.LuaTable extend;
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        var fieldNumber = reader.FieldNumber;
                        // The list is cleared when a run of field 1 begins, and the do/while keeps
                        // reading while the next header is also field 1. If field 1 comes in two
                        // separate runs, only the last run remains. If field 1 is absent, earlier
                        // items stay.
                        this.item_list.Clear();
                        do
                        {
                            // The token from StartSubItem bounds this entry's length, so the
                            // nested Read ends at the entry's end rather than reading into the
                            // outer message. EndSubItem with the same token has to follow.
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var value = new ActivityItemInfo();
                            value.Read(reader);
                            this.item_list.Add(value);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber));

                        break;
                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = global::LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        global::LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, reader.FieldNumber);
                        break;
                }
            }

        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // An empty list writes nothing and reads back as absent. Three entries produce three
            // separate field-1 headers, each followed by a length-prefixed ActivityItemInfo.
            if (item_list != null)
            {
                var list = item_list;
                foreach (var item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    var sub = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(sub, writer);
                }
            }
        }

    }
}
