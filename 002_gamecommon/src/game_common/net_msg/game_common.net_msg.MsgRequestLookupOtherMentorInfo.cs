/*
 * Encodes and decodes one unsigned integer, player_id, as protobuf field 1 with varint wire type.
 * Read stores it and diverts other field numbers to the Lua extend table via LuaProtoUtility.
 * Write leaves it out when it is zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestLookupOtherMentorInfo")]
    public partial class MsgRequestLookupOtherMentorInfo : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint player_id;
        public MsgRequestLookupOtherMentorInfo()
        {
            MsgId = Convert.ToUInt32("34892802", 16);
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
                        // ReadUInt32 reads the varint into the uint; if the field is absent from
                        // the input, player_id keeps its previous value rather than being zeroed.
                        this.player_id = reader.ReadUInt32();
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
            if (this.player_id != default(uint))
            {
                // Varint length grows with size: 300 takes two bytes (0xAC 0x02), while values up
                // to 127 take one.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.player_id, writer);
            }
        }
    }
}
