/*
 * Carries five integer settings for a house-create request as protobuf fields 1 to 5. The field
 * numbers and encoding are the same as in MsgAdjustHouseRequest, but the message id is different.
 * Read fills the matching field for numbers 1 to 5 and routes any other number into a lazily
 * created Lua table in extend. Write emits each known field only when it is non-zero. Write
 * follows field-number order, not the declaration order below, where extend sits between the first
 * and second fields.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.ComponentModel;
    using XLua;

    [ProtoContract(Name="MsgCreateHouseRequest"), Serializable]
    public class MsgCreateHouseRequest : Msg
    {
        public MsgCreateHouseRequest()
        {
            // The same id, 4252661341, is registered for this type in HomelandMsg_register; the
            // two must stay equal.
            base.MsgId = 4252661341u;
        }

        public override void Read(ProtoReader reader)
        {
            LuaEnv luaEnv;
            // Only extend is cleared; int fields absent from this stream keep their previous
            // values on a reused instance.
            this.extend = null;
            int fieldNumber;
            // The loop stops when ReadFieldHeader returns 0 or less, meaning the message has no
            // more fields.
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
                        // The Lua table is built on the first unknown field and reused for later
                        // ones within the same Read.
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
            // A zero value is treated as the default and omitted, so the receiver cannot tell an
            // explicit 0 from a missing field.
            if (this.warehouse_type != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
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
            // For example, servant_room_type 2 writes the header (5<<3)|0 = 40 = 0x28 and then the
            // byte 0x02.
            if (this.servant_room_type != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.servant_room_type, writer);
            }
        }

        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="warehouse_type", DataFormat=DataFormat.TwosComplement)]
        public int warehouse_type;
        /// <summary>
        /// This field has no ProtoMember attribute. Read fills it, but Write does not put its
        /// contents on the wire.
        /// </summary>
        public LuaTable extend;
        [ProtoMember(2, IsRequired=false, Name="kitchen_type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int kitchen_type;
        [ProtoMember(3, IsRequired=false, Name="bedroom_type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int bedroom_type;
        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="pet_room_type", DataFormat=DataFormat.TwosComplement)]
        public int pet_room_type;
        [ProtoMember(5, IsRequired=false, Name="servant_room_type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int servant_room_type;
    }
}
