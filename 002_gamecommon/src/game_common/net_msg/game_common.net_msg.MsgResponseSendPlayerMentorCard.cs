/*
 * Reads and writes a single int, result, at protobuf field 1. Read loops over headers until the
 * input ends, passing any field number other than 1 to LuaProtoUtility along with a Lua extend
 * table that it creates on first need. Write includes result only when it is non-zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgResponseSendPlayerMentorCard")]
    public partial class MsgResponseSendPlayerMentorCard : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement), DefaultValue((int)0)]
        public int result;
        public MsgResponseSendPlayerMentorCard()
        {
            MsgId = Convert.ToUInt32("5e90135c", 16);
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // extend is cleared on each Read, but result is not, so decoding into a reused
            // instance without field 1 keeps its previous result.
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
                // A result of 1 becomes the two bytes 0x08 0x01; a result of 0 writes nothing, and
                // the reader then keeps its default.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    }
}
