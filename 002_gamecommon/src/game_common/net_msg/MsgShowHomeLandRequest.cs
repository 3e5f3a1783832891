/*
 * Request to show a homeland, carrying one unsigned id, owner_id, as protobuf field 1. Read routes
 * any other field number into a Lua table in extend, and Write emits owner_id only when it is
 * non-zero.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.ComponentModel;
    using XLua;

    [ProtoContract(Name="MsgShowHomeLandRequest"), Serializable]
    public class MsgShowHomeLandRequest : Msg
    {
        public MsgShowHomeLandRequest()
        {
            // Matches the id 2446026336 registered for this type in HomelandMsg_register.
            base.MsgId = 2446026336u;
        }

        public override void Read(ProtoReader reader)
        {
            LuaEnv luaEnv;
            // Resets extend for a reused instance; owner_id keeps its old value if field 1 is
            // absent.
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        this.owner_id = reader.ReadUInt32();
                        break;

                    default:
                        luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            // Built only when an unknown field number is met, so extend is usually
                            // null.
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // An owner_id of 0 is not written, so the receiver sees it the same as a missing
            // field.
            if (this.owner_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.owner_id, writer);
            }
        }

        [ProtoMember(1, IsRequired=false, Name="owner_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint owner_id;
        public LuaTable extend;
    }
}
