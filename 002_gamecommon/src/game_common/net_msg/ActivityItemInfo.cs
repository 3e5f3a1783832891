/*
 * Carries an item id and an item count as a protobuf message with its own Read and Write. Read
 * loops over field headers and stores fields 1 and 2 as int32. It hands every other field number
 * to LuaProtoUtility, which fills a Lua table held in extend. Write emits only the two known
 * fields and never extend. The MsgId set in the constructor is what Read passes to LuaProtoUtility
 * for this type.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using XLua;
using ProtoBuf.Net;
namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActivityItemInfo")]
    public class ActivityItemInfo : ProtoBuf.Net.Msg
    {

        public ActivityItemInfo()
        {
            MsgId = 2033998063;
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_id;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num;
        public global::XLua.LuaTable extend;
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            // Only extend is cleared here, so unknown fields from an earlier Read on the same
            // instance are dropped. item_id and num are not reset, so a field missing from the
            // stream keeps its previous value.
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        this.item_id = reader.ReadInt32();
                        break;
                    case 2:
                        this.num = reader.ReadInt32();
                        break;
                    default:
                        // The Lua environment is fetched only when an unknown field appears, so a
                        // stream with just fields 1 and 2 never touches Lua. The table is created
                        // once, on the first unknown field of this Read.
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
            // Zero counts as unset and is skipped. For example, item_id 5 with num 0 writes only
            // field 1, and reading that into a fresh instance leaves num at 0.
            if (item_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(item_id, writer);
            }
            if (num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            }
        }

    }
}
