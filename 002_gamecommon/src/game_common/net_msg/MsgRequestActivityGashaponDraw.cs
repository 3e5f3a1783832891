/*
 * Request message with two int32 fields, activity_id and draw_type, sent as protobuf varints. Read
 * fills them from fields 1 and 2 and collects any other field into the Lua extend table. Write
 * sends only the non-zero values and ignores extend, so whatever lands in extend is not written
 * back out.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using XLua;
using ProtoBuf.Net;
namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestActivityGashaponDraw")]
    public class MsgRequestActivityGashaponDraw : ProtoBuf.Net.Msg
    {

        public MsgRequestActivityGashaponDraw()
        {
            MsgId = 184892615;
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activity_id;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"draw_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int draw_type;
        public global::XLua.LuaTable extend;
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // extend starts empty on each Read. activity_id and draw_type are left as they were
            // when their fields are absent.
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        this.activity_id = reader.ReadInt32();
                        break;
                    case 2:
                        this.draw_type = reader.ReadInt32();
                        break;
                    default:
                        // LuaManager is consulted only for unknown field numbers, and the extend
                        // table is created once per Read on the first such field.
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
            // Only zero is skipped, so a negative activity_id is still written; under protobuf
            // int32 varint encoding it takes ten bytes. A value of 0 cannot be sent distinctly and
            // reads back as unset.
            if (activity_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(activity_id, writer);
            }
            if (draw_type != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(draw_type, writer);
            }
        }

    }
}
