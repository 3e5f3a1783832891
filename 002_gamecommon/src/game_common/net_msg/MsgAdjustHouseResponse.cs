/*
 * Response to the house-adjust request, carrying one integer, result, as protobuf field 1. Read
 * routes every other field number into a Lua table in extend, and Write emits result only when it
 * is non-zero.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.ComponentModel;
    using XLua;

    [ProtoContract(Name="MsgAdjustHouseResponse"), Serializable]
    public class MsgAdjustHouseResponse : Msg
    {
        public MsgAdjustHouseResponse()
        {
            // The same id, 2341744702, is registered for this type in HomelandMsg_register.
            base.MsgId = 2341744702u;
        }

        public override void Read(ProtoReader reader)
        {
            LuaEnv luaEnv;
            // Clears extend left over from an earlier Read; result itself is not reset if field 1
            // is absent.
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
                        // The table is created lazily, so extend stays null when only field 1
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
            // A result of 0 produces an empty body, and a fresh instance reads that back as 0.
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
