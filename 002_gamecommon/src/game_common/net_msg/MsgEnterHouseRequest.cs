/*
 * Request to enter a house, carrying one unsigned id, master_id, as protobuf field 1. Read routes
 * any other field into a Lua table in extend, and Write emits master_id only when it is non-zero.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.ComponentModel;
    using XLua;

    [ProtoContract(Name="MsgEnterHouseRequest"), Serializable]
    public class MsgEnterHouseRequest : Msg
    {
        public MsgEnterHouseRequest()
        {
            // Matches the id 2501673194 registered for this type in HomelandMsg_register.
            base.MsgId = 2501673194u;
        }

        public override void Read(ProtoReader reader)
        {
            LuaEnv luaEnv;
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // Read as an unsigned varint, so the full uint range is accepted with no
                        // sign handling.
                        this.master_id = reader.ReadUInt32();
                        break;

                    default:
                        luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // For example, 300 encodes as header 0x08 followed by the varint bytes 0xAC 0x02. A
            // uint takes at most five varint bytes, and 0 is omitted.
            if (this.master_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.master_id, writer);
            }
        }

        [DefaultValue(0L), ProtoMember(1, IsRequired=false, Name="master_id", DataFormat=DataFormat.TwosComplement)]
        public uint master_id;
        public LuaTable extend;
    }
}
