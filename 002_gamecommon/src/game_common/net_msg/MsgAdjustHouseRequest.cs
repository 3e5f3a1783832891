/*
 * Carries five integer settings for a house-adjust request, encoded by hand as protobuf varint
 * fields 1 to 5. The constructor stamps the message id. Read walks the incoming fields and hands
 * any field number it does not know to a Lua table kept in extend. Write emits only the known
 * fields whose value is non-zero, so 0 never goes on the wire, and a reader starting from a fresh
 * instance sees a missing field as 0.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.ComponentModel;
    using XLua;

    [Serializable, ProtoContract(Name="MsgAdjustHouseRequest")]
    public class MsgAdjustHouseRequest : Msg
    {
        public MsgAdjustHouseRequest()
        {
            // Must equal the id passed to MsgFactory.RegCreator for this type in
            // HomelandMsg_register, which is 73628450 there too; change both together.
            base.MsgId = 73628450u;
        }

        public override void Read(ProtoReader reader)
        {
            LuaEnv luaEnv;
            // Resetting extend drops unknown fields left by an earlier Read of the same instance.
            // The int fields are not reset, so a field missing from this stream keeps whatever
            // value it held before.
            this.extend = null;
            int fieldNumber;
            // ReadFieldHeader yields a positive field number for each field and 0 or less at the
            // end of the message, which ends the loop.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        this.warehouse_type = reader.ReadInt32();
                        break;

                    case 2:
                        this.kitchen_type = reader.ReadInt32();
                        break;

                    case 3:
                        this.bedroom_type = reader.ReadInt32();
                        break;

                    case 4:
                        this.pet_room_type = reader.ReadInt32();
                        break;

                    case 5:
                        this.servant_room_type = reader.ReadInt32();
                        break;

                    default:
                        luaEnv = LuaManager.Instance.LuaEnv;
                        // The table is built only on the first unrecognised field, so extend stays
                        // null when every field is one of 1 to 5.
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
            // A zero value is skipped as the default. For example, warehouse_type 3 writes the
            // header byte (1<<3)|0 = 0x08 followed by the varint byte 0x03.
            if (this.warehouse_type != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                // In protobuf varint encoding a negative int32 is sign-extended to 64 bits, so a
                // value of -1 takes ten bytes rather than one.
                ProtoWriter.WriteInt32(this.warehouse_type, writer);
            }
            if (this.kitchen_type != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.kitchen_type, writer);
            }
            if (this.bedroom_type != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.bedroom_type, writer);
            }
            if (this.pet_room_type != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.pet_room_type, writer);
            }
            if (this.servant_room_type != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.servant_room_type, writer);
            }
        }

        [ProtoMember(1, IsRequired=false, Name="warehouse_type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int warehouse_type;
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="kitchen_type", DataFormat=DataFormat.TwosComplement)]
        public int kitchen_type;
        [ProtoMember(3, IsRequired=false, Name="bedroom_type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int bedroom_type;
        [ProtoMember(4, IsRequired=false, Name="pet_room_type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int pet_room_type;
        [DefaultValue(0), ProtoMember(5, IsRequired=false, Name="servant_room_type", DataFormat=DataFormat.TwosComplement)]
        public int servant_room_type;
        public LuaTable extend;
    }
}
