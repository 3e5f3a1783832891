/*
 * Response to the enter-house request, carrying one integer, result, as protobuf field 1. Fields
 * with other numbers go into a lazily created Lua table in extend, and Write emits result only
 * when it is non-zero.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.ComponentModel;
    using XLua;

    [ProtoContract(Name="MsgEnterHouseResponse"), Serializable]
    public class MsgEnterHouseResponse : Msg
    {
        public MsgEnterHouseResponse()
        {
            // Matches the id 515507527 registered for this type in HomelandMsg_register.
            base.MsgId = 515507527u;
        }

        public override void Read(ProtoReader reader)
        {
            LuaEnv luaEnv;
            // Resets extend for a reused instance; result keeps its old value if field 1 is
            // missing.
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
                        // The table is created on the first unknown field only, so extend stays
                        // null for a plain reply.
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
            // A zero result is omitted, so an empty body decodes to 0 on a fresh instance.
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
