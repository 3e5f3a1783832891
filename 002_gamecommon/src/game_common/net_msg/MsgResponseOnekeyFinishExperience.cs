/*
 * Defines a response message carrying one int, result, with its own protobuf reading and writing.
 * Read stores field 1 in result and routes any other field number through LuaProtoUtility into a
 * Lua table, extend, which it creates on first need. Write emits result alone as field 1.
 */
using System.ComponentModel;
using XLua;
using ProtoBuf;

namespace game_common.net_msg
{
    [global::System.Serializable, ProtoContract(Name = @"MsgResponseOnekeyFinishExperience")]
    public class MsgResponseOnekeyFinishExperience: ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;

        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result;

        public MsgResponseOnekeyFinishExperience()
        {
            MsgId = 1513050629u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Reset so that stale extension fields from a previous Read on this instance do not
            // survive.
            extend = null;

            int field = 0;
            // The loop stops when ReadFieldHeader returns 0 at the end of the input; the switch
            // accepts fields in any order.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        this.result = reader.ReadInt32();
                        break;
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
            // A zero result is not written. A result of -1 is written as tag 0x08 followed by a
            // ten-byte varint, because WriteInt32 sign-extends negative values to 64 bits.
            if (result != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
    }
}
