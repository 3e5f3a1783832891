/*
 * Response to the limit-shop info request: it echoes activity_id and termorder as uint32 fields 1
 * and 2 and carries shop_list, a repeated ActivityLimitShopData, as field 3. Read decodes the
 * scalars directly and decodes each shop entry with ActivityLimitShopData.Read inside a sub-item.
 * Any other field number goes to the Lua extend table. Write outputs the non-zero scalars, then
 * one length-delimited field-3 entry per shop item, and never extend.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
using XLua;
using ProtoBuf.Net;
namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseActivityLimitShopInfo")]
    public class MsgResponseActivityLimitShopInfo : ProtoBuf.Net.Msg
    {

        public MsgResponseActivityLimitShopInfo()
        {
            MsgId = 2653327541;
        }
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint activity_id;

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"termorder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint termorder;

        [global::ProtoBuf.ProtoMember(3, Name = @"shop_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ActivityLimitShopData> shop_list = new List<ActivityLimitShopData>();

        public global::XLua.LuaTable extend;
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            // extend is cleared, but activity_id, termorder and shop_list are not reset here;
            // shop_list is cleared only if field 3 appears.
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        this.activity_id = reader.ReadUInt32();
                        break;
                    case 2:
                        this.termorder = reader.ReadUInt32();
                        break;
                    case 3:
                        var fieldNumber_3 = reader.FieldNumber;
                        // Each run of consecutive field-3 headers replaces the list. If field 3
                        // appears in two separate runs, only entries from the last run remain.
                        this.shop_list.Clear();
                        do
                        {
                            // The token from StartSubItem limits the nested Read to this entry's
                            // bytes, so its header loop ends at the entry boundary. EndSubItem
                            // with the same token then resumes the outer message.
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var value = new ActivityLimitShopData();
                            value.Read(reader);
                            this.shop_list.Add(value);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber_3));

                        break;
                    default:
                        // Unknown fields, including any from a newer schema, go into a Lua table
                        // created once per Read.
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
            // Scalars equal to zero are skipped. For example, activity_id 9 with termorder 0
            // writes field 1 and then the shop entries.
            if (activity_id != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(activity_id, writer);
            }
            if (termorder != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(termorder, writer);
            }
            // An empty shop_list writes no field 3 at all. Two shops produce two field-3 headers,
            // each followed by a length-prefixed ActivityLimitShopData.
            if (shop_list != null)
            {
                var list = shop_list;
                foreach (var item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    var sub = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(sub, writer);
                }
            }
        }

    }
}
