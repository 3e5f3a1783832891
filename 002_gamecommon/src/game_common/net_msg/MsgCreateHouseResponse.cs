/*
 * Response to the house-create request, carrying one integer, result, as protobuf field 1. Read
 * collects any other field number into a Lua table in extend, and Write emits result only when it
 * is non-zero.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.ComponentModel;
    using XLua;

    [ProtoContract(Name="MsgCreateHouseResponse"), Serializable]
    public class MsgCreateHouseResponse : Msg
    {
        public MsgCreateHouseResponse()
        {
            // Matches the id 1272399262 registered for this type in HomelandMsg_register.
            base.MsgId = 1272399262u;
        }

        public override void Read(ProtoReader reader)
        {
            LuaEnv luaEnv;
            // Clears extend from an earlier Read; result is left unchanged if field 1 does not
            // appear.
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        this.result = reader.ReadInt32();
                        break;

                    default:
                        luaEnv = LuaManager.Instance.LuaEnv;
                        // The table is built lazily, so extend stays null when no unknown field
                        // arrives.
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
            // For example, result 1 is written as the two bytes 0x08 0x01, and result 0 writes
            // nothing.
            if (this.result != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.result, writer);
            }
        }

        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
        public int result;
        public LuaTable extend;
    }
}
