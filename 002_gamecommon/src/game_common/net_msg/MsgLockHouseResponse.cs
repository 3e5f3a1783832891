/*
 * Response to the lock-house request, carrying one integer, result, as protobuf field 1. Read
 * hands every other field number to a Lua table in extend, and Write emits result only when it is
 * non-zero.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.ComponentModel;
    using XLua;

    [ProtoContract(Name="MsgLockHouseResponse"), Serializable]
    public class MsgLockHouseResponse : Msg
    {
        public MsgLockHouseResponse()
        {
            // Matches the id 3528085400 registered for this type in HomelandMsg_register.
            base.MsgId = 3528085400u;
        }

        public override void Read(ProtoReader reader)
        {
            LuaEnv luaEnv;
            // Clears extend from any earlier Read; result is not reset when field 1 is missing.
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
                        // The Lua table is created on the first unknown field and reused for later
                        // ones in the same Read.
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
            // A zero result is left out of the body entirely.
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
