/*
 * Request message with two uint32 fields, limitshop_id and buy_num, at numbers 1 and 2. Read
 * decodes them and collects any other field number into the Lua extend table through
 * LuaProtoUtility, keyed by this type's MsgId. Write sends the non-zero fields only. The id field
 * matches limitshop_id in ActivityLimitShopData and MsgResponseBuyActivityLimitShopItem by name
 * and field number.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using XLua;
using ProtoBuf.Net;
namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestBuyActivityLimitShopItem")]
    public class MsgRequestBuyActivityLimitShopItem : ProtoBuf.Net.Msg
    {

        public MsgRequestBuyActivityLimitShopItem()
        {
            MsgId = 408087389;
        }
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"limitshop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint limitshop_id;

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"buy_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint buy_num;
        public global::XLua.LuaTable extend;
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // extend is reset at the start of each Read, but limitshop_id and buy_num are not, so
            // a missing field keeps its earlier value.
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        this.limitshop_id = reader.ReadUInt32();
                        break;
                    case 2:
                        this.buy_num = reader.ReadUInt32();
                        break;
                    default:
                        // Lua is touched only for unknown fields, and the table is built once per
                        // Read.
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
            // A zero buy_num or limitshop_id is omitted from the output. For example, limitshop_id
            // 4 with buy_num 2 writes two varint fields, and limitshop_id 4 with buy_num 0 writes
            // only field 1.
            if (limitshop_id != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(limitshop_id, writer);
            }
            if (buy_num != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(buy_num, writer);
            }
        }

    }
}
