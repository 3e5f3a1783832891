/*
 * Reads and writes a protobuf message of four string fields and three unsigned integers, with
 * field numbers hard-coded in overridden Read and Write methods. MsgId is fixed in the constructor
 * and is handed to the Lua helpers whenever Read meets a number outside 1 to 7, so those fields
 * are stored in the extend table. Write skips default values, emits fields in ascending order, and
 * does not write extend.
 */
namespace game_common.net_msg
{
    [System.Serializable, ProtoBuf.ProtoContract(Name="MsgRequestIxveTraIOSLogin")]
    public class MsgRequestIxveTraIOSLogin : ProtoBuf.Net.Msg
    {
        public MsgRequestIxveTraIOSLogin()
        {
            // Only the default branch of Read uses this value, passing it to both LuaProtoUtility
            // calls.
            MsgId = 1842728808;
        }


        /// <summary>
        /// These attribute numbers have to agree with the case labels in Read and the headers
        /// written in Write; Read and Write use their own hard-coded numbers, not these attributes.
        /// </summary>
        [System.ComponentModel.DefaultValue(0L)]
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name="selplayerid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint selplayerid;
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name="foreserverid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(0L)]
        public uint foreserverid;
        [System.ComponentModel.DefaultValue(0L)]
        [ProtoBuf.ProtoMember(6, IsRequired = false, Name="justauth", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint justauth;
        /// <summary>
        /// An empty string here is the same value Write treats as unset, so a fresh instance
        /// produces no bytes for this field.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name="user_name", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string user_name = "";

        [System.ComponentModel.DefaultValue("")]
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name="uid", DataFormat = ProtoBuf.DataFormat.Default)]
        public string uid = "";

        [ProtoBuf.ProtoMember(3, IsRequired = false, Name="verifytoken", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string verifytoken = "";

        [ProtoBuf.ProtoMember(7, IsRequired = false, Name="packagename", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string packagename = "";


        /// <summary>
        /// Null unless the last Read found at least one field number outside 1 to 7.
        /// </summary>
        public XLua.LuaTable extend;

        /// <summary>
        /// Sets known fields as their headers arrive; a repeated field keeps its last value, and a
        /// field absent from the stream keeps its old value.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Cleared so that a second Read on the same instance starts with no unknown fields.
            extend = null;

            int fieldHeader;
            // A zero header means the end of the message and ends the loop.
            while( ( fieldHeader = reader.ReadFieldHeader() ) > 0)
            {

                switch (fieldHeader)
                {

                    case 1:
                        user_name = reader.ReadString();
                        break;

                    case 2:
                        uid = reader.ReadString();
                        break;

                    case 3:
                        verifytoken = reader.ReadString();
                        break;

                    case 4:
                        selplayerid = reader.ReadUInt32();
                        break;

                    case 5:
                        foreserverid = reader.ReadUInt32();
                        break;

                    case 6:
                        justauth = reader.ReadUInt32();
                        break;

                    case 7:
                        packagename = reader.ReadString();
                        break;

                    default:
                        // The Lua environment is needed only on this branch, so messages that
                        // contain only fields 1 to 7 never reach Lua.
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        // ReadFieldItem has to consume the field's payload so that the next header
                        // is read from the correct position.
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldHeader);
                        break;
                }
            }
        }

        /// <summary>
        /// Emits fields 1 through 7 in ascending order and drops empty strings and zeros.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (user_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(user_name, writer);
            }

            if (uid != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(uid, writer);
            }

            if (verifytoken != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(verifytoken, writer);
            }

            // Header byte (4 << 3) | 0 = 0x20 is followed by the varint, so a value of 150 is
            // written as 0x96 0x01.
            if (selplayerid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(selplayerid, writer);
            }

            if (foreserverid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(foreserverid, writer);
            }

            if (justauth != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(justauth, writer);
            }

            // Field 7 with wire type 2 encodes as header (7 << 3) | 2 = 0x3A.
            if (packagename != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(packagename, writer);
            }

        }

    }

}
