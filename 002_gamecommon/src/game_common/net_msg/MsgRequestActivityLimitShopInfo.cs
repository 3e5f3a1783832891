/*
 * Request message carrying two uint32 values, activity_id and termorder, as fields 1 and 2. Read
 * decodes them with ReadUInt32 and routes any other field into the Lua extend table via
 * LuaProtoUtility, using this type's MsgId. Write emits only non-zero values, in field order, and
 * does not serialize extend. The response type MsgResponseActivityLimitShopInfo carries the same
 * two fields at the same numbers.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using XLua;
using ProtoBuf.Net;
namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestActivityLimitShopInfo")]
    public class MsgRequestActivityLimitShopInfo : ProtoBuf.Net.Msg
    {

        public MsgRequestActivityLimitShopInfo()
        {
            MsgId = 1289225902;
        }
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint activity_id;

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"termorder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint termorder;
        public global::XLua.LuaTable extend;
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            // Only extend is cleared; a missing activity_id or termorder keeps whatever the
            // instance held before.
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
                    default:
                        // The Lua environment is fetched lazily, and one table per Read collects
                        // all unknown fields.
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
            // Zero is treated as absent. For example, termorder 0 is omitted, so only field 1 is
            // sent when activity_id is non-zero, and the output is empty when both are 0.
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
        }

    }
}
