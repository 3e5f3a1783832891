/*
 * Holds one limited-shop entry: an id plus a personal and a server-wide purchase count, stored as
 * uint32 fields 1 to 3. Read decodes the three known fields and sends any other field number into
 * the Lua extend table through LuaProtoUtility, tagged with this type's MsgId. Write emits the
 * non-zero known fields in field-number order. MsgResponseActivityLimitShopInfo reads and writes a
 * list of these as its field 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using XLua;
using ProtoBuf.Net;
namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActivityLimitShopData")]
    public class ActivityLimitShopData : ProtoBuf.Net.Msg
    {

        public ActivityLimitShopData()
        {
            MsgId = 3388815825;
        }
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"limitshop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint limitshop_id;

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"person_buy_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint person_buy_count;

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"server_buy_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint server_buy_count;
        public global::XLua.LuaTable extend;
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            // Only extend is reset. The id and both counters keep their old values when their
            // field is missing, which matters if an instance is reused for a second Read.
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        // ReadUInt32 decodes the varint as unsigned, which matches WriteUInt32 in
                        // Write, so the full range up to 4294967295 round-trips.
                        this.limitshop_id = reader.ReadUInt32();
                        break;
                    case 2:
                        this.person_buy_count = reader.ReadUInt32();
                        break;
                    case 3:
                        this.server_buy_count = reader.ReadUInt32();
                        break;
                    default:
                        // The table is built lazily on the first unknown field. Each unknown field
                        // is then passed to ReadFieldItem together with MsgId and the current
                        // field number.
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
            // Each zero value is omitted. For example, person_buy_count 0 and server_buy_count 7
            // write field 3 but not field 2, plus field 1 if the id is non-zero. A fresh reader
            // then sees 0 for the missing field.
            if (limitshop_id != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(limitshop_id, writer);
            }
            if (person_buy_count != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(person_buy_count, writer);
            }
            if (server_buy_count != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(server_buy_count, writer);
            }
        }

    }
}
