/*
 * Response to the show-house request, carrying result and state as fields 1 and 2, then the five
 * room-type integers as fields 3 to 7. The room types are shifted by two from the request
 * messages, where warehouse_type is field 1. Read fills known fields and routes other numbers into
 * a Lua table in extend. Write emits fields in number order, skipping zeros.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.ComponentModel;
    using XLua;

    [ProtoContract(Name="MsgShowHouseResponse"), Serializable]
    public class MsgShowHouseResponse : Msg
    {
        public MsgShowHouseResponse()
        {
            // Matches the id 4157741536 registered for this type in HomelandMsg_register.
            base.MsgId = 4157741536u;
        }

        public override void Read(ProtoReader reader)
        {
            LuaEnv luaEnv;
            // Only extend is cleared. All seven int fields keep their old values on a reused
            // instance if they are absent from the stream.
            this.extend = null;
            int fieldNumber;
            // Field order in the stream does not matter, and a repeated field number overwrites
            // the earlier value.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        this.result = reader.ReadInt32();
                        break;

                    case 2:
                        this.state = reader.ReadInt32();
                        break;

                    case 3:
                        // Field 3 here, whereas MsgCreateHouseRequest and MsgAdjustHouseRequest
                        // carry warehouse_type as field 1. Copying values between them must go by
                        // name, not by field number.
                        this.warehouse_type = reader.ReadInt32();
                        break;

                    case 4:
                        this.kitchen_type = reader.ReadInt32();
                        break;

                    case 5:
                        this.bedroom_type = reader.ReadInt32();
                        break;

                    case 6:
                        this.pet_room_type = reader.ReadInt32();
                        break;

                    case 7:
                        this.servant_room_type = reader.ReadInt32();
                        break;

                    default:
                        luaEnv = LuaManager.Instance.LuaEnv;
                        // The Lua table is built on the first field number outside 1 to 7 and
                        // shared by later unknown fields.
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
            // Each field is omitted when it is 0, so a reply whose values are all zero has an
            // empty body.
            if (this.result != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.result, writer);
            }
            if (this.state != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.state, writer);
            }
            if (this.warehouse_type != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.warehouse_type, writer);
            }
            if (this.kitchen_type != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.kitchen_type, writer);
            }
            if (this.bedroom_type != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.bedroom_type, writer);
            }
            if (this.pet_room_type != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.pet_room_type, writer);
            }
            // For example, servant_room_type 4 writes header (7<<3)|0 = 0x38 followed by 0x04.
            if (this.servant_room_type != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.servant_room_type, writer);
            }
        }

        [ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int result;
        [ProtoMember(2, IsRequired=false, Name="state", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int state;
        [ProtoMember(3, IsRequired=false, Name="warehouse_type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int warehouse_type;
        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="kitchen_type", DataFormat=DataFormat.TwosComplement)]
        public int kitchen_type;
        [DefaultValue(0), ProtoMember(5, IsRequired=false, Name="bedroom_type", DataFormat=DataFormat.TwosComplement)]
        public int bedroom_type;
        [DefaultValue(0), ProtoMember(6, IsRequired=false, Name="pet_room_type", DataFormat=DataFormat.TwosComplement)]
        public int pet_room_type;
        [ProtoMember(7, IsRequired=false, Name="servant_room_type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int servant_room_type;
        /// <summary>
        /// Not a ProtoMember. Read fills it from unknown fields, and Write does not emit it.
        /// </summary>
        public LuaTable extend;
    }
}
