/*
 * Decodes and encodes a single int, result, at protobuf field 1 with varint wire type, skipping it
 * on write when it is zero. Any other field number found by Read is passed, with the reader and
 * MsgId, to LuaProtoUtility along with extend, which stays null when none appears.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgResponseApplyForumCard")]
    public partial class MsgResponseApplyForumCard : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement), DefaultValue((int)0)]
        public int result;
        public MsgResponseApplyForumCard()
        {
            MsgId = Convert.ToUInt32("3d34fcb9", 16);
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int key = 0;
            while ((key = reader.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 1:
                        // ReadInt32 decodes the varint; since zero is never written, a missing
                        // field and a zero result look the same on the wire.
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
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    }
}
