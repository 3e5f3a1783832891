/*
 * Request to lock a house, carrying one integer, lock_house, as protobuf field 1. Read routes any
 * other field number into a Lua table in extend, and Write emits lock_house only when it is
 * non-zero.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.ComponentModel;
    using XLua;

    [ProtoContract(Name="MsgLockHouseRequest"), Serializable]
    public class MsgLockHouseRequest : Msg
    {
        public MsgLockHouseRequest()
        {
            // Matches the id 1763822174 registered for this type in HomelandMsg_register.
            base.MsgId = 1763822174u;
        }

        public override void Read(ProtoReader reader)
        {
            LuaEnv luaEnv;
            // Only extend is cleared here; lock_house keeps its prior value when field 1 is
            // absent.
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        this.lock_house = reader.ReadInt32();
                        break;

                    default:
                        luaEnv = LuaManager.Instance.LuaEnv;
                        // Built lazily, so extend stays null unless an unknown field number
                        // appears.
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
            // Because 0 is skipped, a lock_house of 0 is sent as an empty body; a value of 1 is
            // sent as the two bytes 0x08 0x01.
            if (this.lock_house != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.lock_house, writer);
            }
        }

        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="lock_house", DataFormat=DataFormat.TwosComplement)]
        public int lock_house;
        public LuaTable extend;
    }
}
