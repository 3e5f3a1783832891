/*
 * Models an eleven-field protobuf message made mostly of strings, with eight string fields and
 * three uint fields, and converts it to and from the wire by hand. The constructor stamps
 * base.MsgId. Read walks the field headers, storing numbers 1 to 11 in their members and sending
 * any other number into a Lua table held in extend. Write emits each member that is not 0 or
 * empty, in ascending field order.
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;

    /// <summary>
    /// 激活埋点
    /// </summary>
    [Serializable, ProtoContract(Name="tbllog_activateInfo")]
    public class tbllog_activateInfo : Msg
    {
        /// <summary>
        /// Fixes the message id that Read later gives to LuaProtoUtility for tables built from
        /// unrecognised fields.
        /// </summary>
        public tbllog_activateInfo()
        {
            base.MsgId = 0x5b0fa9a5;
        }

        /// <summary>
        /// Strings such as platform and did are overwritten only when their field appears. On a
        /// reused instance, a missing field leaves the previous value in place, not the empty
        /// string.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            // Reset first so that extend reflects only this input.
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                int num = reader.FieldNumber;
                // Each case label pairs a number with a reader call: uint fields 1, 7 and 11 use
                // ReadUInt32, and every other known number uses ReadString.
                switch (num)
                {
                    case 1:
                        this.id = reader.ReadUInt32();
                        break;

                    case 2:
                        this.platform = reader.ReadString();
                        break;

                    case 3:
                        this.channel = reader.ReadString();
                        break;

                    case 4:
                        this.server = reader.ReadString();
                        break;

                    case 5:
                        this.phone = reader.ReadString();
                        break;

                    case 6:
                        this.ip = reader.ReadString();
                        break;

                    case 7:
                        this.account_id = reader.ReadUInt32();
                        break;

                    case 8:
                        this.account_name = reader.ReadString();
                        break;

                    case 9:
                        this.did = reader.ReadString();
                        break;

                    case 10:
                        this.didtype = reader.ReadString();
                        break;

                    case 11:
                        this.log_time = reader.ReadUInt32();
                        break;

                    default:
                        {
                            // Any number above 11 comes here and needs LuaManager.Instance to hold
                            // a Lua environment. The first such field creates extend, and each one
                            // is then passed to ReadFieldItem.
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                            {
                                this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Strings are written with wire type String (length-delimited) and numbers with Variant.
        /// Example: channel "ab" gives header 0x1A (3 shifted left 3, plus 2), then length 0x02,
        /// then the two bytes. An empty channel writes nothing.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.id, writer);
            }
            if (this.platform != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(this.platform, writer);
            }
            if (this.channel != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(this.channel, writer);
            }
            if (this.server != "")
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(this.server, writer);
            }
            if (this.phone != "")
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(this.phone, writer);
            }
            if (this.ip != "")
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(this.ip, writer);
            }
            // account_id is the numeric field among string fields; its header is 0x38, wire type
            // 0.
            if (this.account_id != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.account_id, writer);
            }
            if (this.account_name != "")
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                ProtoWriter.WriteString(this.account_name, writer);
            }
            if (this.did != "")
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                ProtoWriter.WriteString(this.did, writer);
            }
            if (this.didtype != "")
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                ProtoWriter.WriteString(this.didtype, writer);
            }
            if (this.log_time != 0)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.log_time, writer);
            }
        }

        /// <summary>
        /// Lua table of unrecognised fields from the last Read, or null when there were none.
        /// </summary>
        public XLua.LuaTable extend;

        [DefaultValue((long)0L), ProtoMember(1, IsRequired=false, Name="id", DataFormat=DataFormat.TwosComplement)]
        public uint id;

        [ProtoMember(2, IsRequired=false, Name="platform", DataFormat=DataFormat.Default), DefaultValue("")]
        public string platform = "";

        [ProtoMember(3, IsRequired=false, Name="channel", DataFormat=DataFormat.Default), DefaultValue("")]
        public string channel = "";

        [ProtoMember(4, IsRequired=false, Name="server", DataFormat=DataFormat.Default), DefaultValue("")]
        public string server = "";

        [ProtoMember(5, IsRequired=false, Name="phone", DataFormat=DataFormat.Default), DefaultValue("")]
        public string phone = "";

        /// <summary>
        /// ip starts as the empty string. DefaultValue("") agrees with the empty check in Write, so
        /// an unset ip is omitted from the output.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(6, IsRequired=false, Name="ip", DataFormat=DataFormat.Default)]
        public string ip = "";


        /// <summary>
        /// Field number 7 in this attribute must match case 7 in Read and the header in Write.
        /// </summary>
        [ProtoMember(7, IsRequired=false, Name="account_id", DataFormat=DataFormat.TwosComplement)]
        [DefaultValue((long)0L)]
        public uint account_id;

        [DefaultValue("")]
        [ProtoMember(8, IsRequired=false, Name="account_name", DataFormat=DataFormat.Default)]
        public string account_name = "";

        [ProtoMember(9, IsRequired=false, Name="did", DataFormat=DataFormat.Default), DefaultValue("")]
        public string did = "";

        [ProtoMember(10, IsRequired=false, Name="didtype", DataFormat=DataFormat.Default), DefaultValue("")]
        public string didtype = "";

        [DefaultValue((long)0L), ProtoMember(11, IsRequired=false, Name="log_time", DataFormat=DataFormat.TwosComplement)]
        public uint log_time;
    }
}
