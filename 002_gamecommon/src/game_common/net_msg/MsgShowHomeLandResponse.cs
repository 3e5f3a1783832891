/*
 * Response describing a homeland: an unsigned owner_id as field 1, followed by four signed
 * integers for home and yard state and environment values as fields 2 to 5. Read assigns known
 * fields as they arrive, in any order, and routes other numbers into a lazily created Lua table in
 * extend. Write emits fields in ascending number order, skipping any field equal to 0.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.ComponentModel;
    using XLua;

    [Serializable, ProtoContract(Name="MsgShowHomeLandResponse")]
    public class MsgShowHomeLandResponse : Msg
    {
        public MsgShowHomeLandResponse()
        {
            // Matches the id 332642463 registered for this type in HomelandMsg_register.
            base.MsgId = 332642463u;
        }

        public override void Read(ProtoReader reader)
        {
            LuaEnv luaEnv;
            // Only extend is reset. On a reused instance, any of the five fields missing from this
            // stream keep their previous values.
            this.extend = null;
            int fieldNumber;
            // Fields may arrive in any order or repeat. A repeated number overwrites the earlier
            // value, so the last occurrence wins.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // Unsigned varint, unlike the four int fields below, which go through
                        // ReadInt32.
                        this.owner_id = reader.ReadUInt32();
                        break;

                    case 2:
                        this.home_state = reader.ReadInt32();
                        break;

                    case 3:
                        this.yard_state = reader.ReadInt32();
                        break;

                    case 4:
                        this.home_environment_value = reader.ReadInt32();
                        break;

                    case 5:
                        this.yard_environment_value = reader.ReadInt32();
                        break;

                    default:
                        luaEnv = LuaManager.Instance.LuaEnv;
                        // The Lua table is created on the first field numbered above 5 or
                        // otherwise unknown, and is reused afterwards.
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
            // With owner_id 0 and all four values 0, Write produces an empty body.
            if (this.owner_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.owner_id, writer);
            }
            if (this.home_state != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.home_state, writer);
            }
            if (this.yard_state != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.yard_state, writer);
            }
            // For example, home_environment_value 150 writes header (4<<3)|0 = 0x20 and then the
            // varint bytes 0x96 0x01.
            if (this.home_environment_value != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                // A negative environment value is sign-extended by the varint encoding and takes
                // ten bytes.
                ProtoWriter.WriteInt32(this.home_environment_value, writer);
            }
            if (this.yard_environment_value != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.yard_environment_value, writer);
            }
        }

        [DefaultValue(0L), ProtoMember(1, IsRequired=false, Name="owner_id", DataFormat=DataFormat.TwosComplement)]
        public uint owner_id;
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="home_state", DataFormat=DataFormat.TwosComplement)]
        public int home_state;
        [ProtoMember(3, IsRequired=false, Name="yard_state", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int yard_state;
        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="home_environment_value", DataFormat=DataFormat.TwosComplement)]
        public int home_environment_value;
        [DefaultValue(0), ProtoMember(5, IsRequired=false, Name="yard_environment_value", DataFormat=DataFormat.TwosComplement)]
        public int yard_environment_value;
        public LuaTable extend;
    }
}
