/*
 * Defines a request message that carries a single int, task_id, with its own protobuf handling.
 * Read stores field 1 in task_id and passes any other field number to LuaProtoUtility, which
 * collects it into the extend table. Write outputs task_id as field 1 when it is non-zero.
 */
using System;
using System.ComponentModel;
using XLua;
using ProtoBuf;
namespace game_common.net_msg
{
    [global::System.Serializable, ProtoContract(Name = @"MsgRequestTaskTransfer")]
    public class MsgRequestTaskTransfer: ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;

        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int task_id;

        public MsgRequestTaskTransfer()
        {
            MsgId = 629560664u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Reset so the table reflects only the fields of the message being read now.
            extend = null;
            int field = 0;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        this.task_id = reader.ReadInt32();
                        break;
                    // The Lua table is created on the first unknown field and reused for the rest,
                    // so a message with no unknown fields leaves extend null.
                    default:
                        var L = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, MsgId, field);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A zero task_id produces no bytes at all. A value of 300 is written as header 0x08
            // followed by the varint bytes 0xAC 0x02.
            if (task_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(task_id, writer);
            }
        }
    }
}
