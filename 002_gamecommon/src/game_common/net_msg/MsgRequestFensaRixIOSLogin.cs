/*
 * Carries a login request of ten protobuf fields: seven strings (user_name, uid, verifytoken,
 * packagename, app_id, session_id, time) and three unsigned numbers (selplayerid, foreserverid,
 * justauth). Read walks field headers until the message ends and assigns each known number to its
 * field, sending any other number to a Lua table kept in extend. Write emits the fields in number
 * order from 1 to 10, skipping each string that is empty and each number that is zero. A round
 * trip keeps every non-default value, and defaults come back as the initial "" or 0 only on a
 * fresh instance.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using game_common.net_msg;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "MsgRequestFensaRixIOSLogin")]
    public partial class MsgRequestFensaRixIOSLogin : global::ProtoBuf.Net.Msg
    {
        public MsgRequestFensaRixIOSLogin()
        {
            MsgId = 4045151704;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string user_name = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string uid = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"verifytoken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string verifytoken = "";

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"selplayerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint selplayerid;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"foreserverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint foreserverid;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"justauth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint justauth;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"packagename", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string packagename = "";

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"app_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string app_id = "";

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string session_id = "";

        /// <summary>
        /// time is a string on the wire, not a number, so it is sent and read back as text exactly
        /// as given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string time = "";

        public XLua.LuaTable extend;
        public override void Read(ProtoReader reader)
        {
            // Only extend is cleared here; each of the ten fields is overwritten only when its
            // number appears, so a reused instance keeps values from the previous message for any
            // field left out.
            extend = null;
            while (true)
            {
                // Fields may come in any order; the switch is keyed only by number, and a field
                // seen twice keeps its last value.
                var i = reader.ReadFieldHeader();
                if (i <= 0) break;
                switch (i)
                {
                    case 1:
                        user_name = reader.ReadString();
                        continue;
                    case 2:
                        uid = reader.ReadString();
                        continue;
                    case 3:
                        verifytoken = reader.ReadString();
                        continue;
                    case 4:
                        selplayerid = reader.ReadUInt32();
                        continue;
                    case 5:
                        foreserverid = reader.ReadUInt32();
                        continue;
                    case 6:
                        justauth = reader.ReadUInt32();
                        continue;
                    case 7:
                        packagename = reader.ReadString();
                        continue;
                    case 8:
                        app_id = reader.ReadString();
                        continue;
                    case 9:
                        session_id = reader.ReadString();
                        continue;
                    case 10:
                        time = reader.ReadString();
                        continue;
                    default:
                        // Any number beyond 10 reaches this branch, which needs the Lua
                        // environment to be available; the table is created on the first such
                        // field and reused for the rest.
                        var lua = LuaManager.Instance.LuaEnv;
                        if (extend == null) extend = (XLua.LuaTable)LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, i);
                        continue;
                }
            }


        }

        public override void Write(ProtoWriter writer)
        {
            if (user_name != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(user_name, writer);
            }

            if (uid != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(uid, writer);
            }

            // verifytoken and the other strings use wire type String, a length prefix followed by
            // the bytes, so a 20-character ASCII token costs one header byte, one length byte and
            // 20 data bytes.
            if (verifytoken != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(verifytoken, writer);
            }

            if (selplayerid != (uint)0)
            {
                // selplayerid is skipped at 0; any nonzero value takes one to five varint bytes
                // after the header byte 32.
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(selplayerid, writer);
            }

            if (foreserverid != (uint)0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(foreserverid, writer);
            }

            // justauth is only sent when nonzero, so a receiver sees 0 both when it was set to 0
            // and when it was never set.
            if (justauth != (uint)0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(justauth, writer);
            }

            if (packagename != "")
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoWriter.WriteString(packagename, writer);
            }

            if (app_id != "")
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                ProtoWriter.WriteString(app_id, writer);
            }

            if (session_id != "")
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                ProtoWriter.WriteString(session_id, writer);
            }

            // Field 10 has the header byte 82, that is 10 shifted left by three plus wire type 2;
            // headers for field numbers up to 15 stay one byte long.
            if (time != "")
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                ProtoWriter.WriteString(time, writer);
            }

            ;
        }
    }
}
