/*
 * Response to a limit-shop purchase, with three uint32 fields: limitshop_id, result and
 * activity_id at numbers 1 to 3. Read decodes these and passes any other field number to
 * LuaProtoUtility, which fills the extend table keyed by this type's MsgId. Write sends the
 * non-zero fields in field order and leaves extend out.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using XLua;
using ProtoBuf.Net;
namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseBuyActivityLimitShopItem")]
    public class MsgResponseBuyActivityLimitShopItem : ProtoBuf.Net.Msg
    {

        public MsgResponseBuyActivityLimitShopItem()
        {
            MsgId = 1967084953;
        }
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"limitshop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint limitshop_id;

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint result;

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint activity_id;
        public global::XLua.LuaTable extend;
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // extend is reset on each Read, but the three uint fields are not, so a missing field
            // keeps its earlier value on a reused instance.
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        this.limitshop_id = reader.ReadUInt32();
                        break;
                    case 2:
                        // result is read as a raw uint32, and no value is interpreted here.
                        this.result = reader.ReadUInt32();
                        break;
                    case 3:
                        this.activity_id = reader.ReadUInt32();
                        break;
                    default:
                        // The Lua table is created only on the first unknown field, so a message
                        // with fields 1 to 3 alone needs no Lua state.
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
            if (limitshop_id != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(limitshop_id, writer);
            }
            // A result of 0 is not written, so a receiver cannot tell 0 from an absent field; both
            // decode as 0 on a fresh instance.
            if (result != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(result, writer);
            }
            if (activity_id != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(activity_id, writer);
            }
        }

    }
}
