/*
 * Encodes and decodes one int, result, as protobuf field 1 with varint wire type. Read fills
 * result and hands any other field number to LuaProtoUtility along with a Lua table created on
 * demand. Write omits result when it is zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgResponsePostCard")]
    public partial class MsgResponsePostCard : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement), DefaultValue((int)0)]
        public int result;
        public MsgResponsePostCard()
        {
            MsgId = Convert.ToUInt32("4d07259a", 16);
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Reset on each call so extend is non-null only when this input carried an unknown
            // field; result keeps its old value if field 1 is absent.
            extend = null;
            int key = 0;
            while ((key = reader.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 1:
                        this.result = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, key);
                        break;
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.result != default(int))
            {
                // Negative results are encoded as ten-byte varints, while zero takes no bytes at
                // all.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    }
}
