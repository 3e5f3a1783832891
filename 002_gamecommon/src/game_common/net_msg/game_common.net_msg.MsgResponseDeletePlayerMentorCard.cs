/*
 * Carries one int, result, as protobuf field 1. Read loops over field headers until the input
 * ends, and Write emits the field only when it is non-zero. Other field numbers are sent to
 * LuaProtoUtility together with the extend table, which is created on the first such field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgResponseDeletePlayerMentorCard")]
    public partial class MsgResponseDeletePlayerMentorCard : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement), DefaultValue((int)0)]
        public int result;
        public MsgResponseDeletePlayerMentorCard()
        {
            MsgId = Convert.ToUInt32("843cdfd7", 16);
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Reset on each Read; result is not, so decoding into a reused instance without field
            // 1 keeps the old result.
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
            // A result of 5 is written as header byte 0x08, for field 1 with varint type, followed
            // by 0x05.
            if (this.result != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    }
}
