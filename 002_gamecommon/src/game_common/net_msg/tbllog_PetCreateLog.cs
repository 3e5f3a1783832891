/*
 * Holds a twelve-field protobuf message, nine uint and three string fields, and converts it to and
 * from the wire through its Read and Write overrides of Msg. The constructor stamps a fixed id
 * into base.MsgId. Read walks the field headers, assigns each known field number to its member,
 * and routes any other number into a Lua table in extend that is keyed by that id. Write emits the
 * known fields in ascending number order and skips any that equal 0 or the empty string, so a
 * default-valued instance produces an empty body.
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;

    /// <summary>
    /// 宠物获取埋点日志
    /// </summary>
    [Serializable, ProtoContract(Name="tbllog_PetCreateLog")]
    public class tbllog_PetCreateLog : Msg
    {
        /// <summary>
        /// Every instance carries the same fixed id in base.MsgId. Read passes that id to
        /// LuaProtoUtility when it builds and fills the extend table, so it has to be set before
        /// Read runs, and constructing the object ensures that.
        /// </summary>
        public tbllog_PetCreateLog()
        {
            base.MsgId = 0x5b43a730;
        }

        /// <summary>
        /// Consumes field headers until ReadFieldHeader returns 0 and assigns each recognised
        /// number straight to its member. Only extend is reset here, so a field absent from the
        /// input keeps whatever value the instance already held. A field that appears twice ends
        /// with its last value.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            // Clearing first keeps unknown fields from an earlier Read on a reused instance from
            // mixing with this one.
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                int num = reader.FieldNumber;
                switch (num)
                {
                    case 1:
                        this.id = reader.ReadUInt32();
                        break;

                    case 2:
                        this.role_id = reader.ReadUInt32();
                        break;

                    case 3:
                        this.role_name = reader.ReadString();
                        break;

                    case 4:
                        this.pet_name = reader.ReadString();
                        break;

                    case 5:
                        this.pet_id = reader.ReadUInt32();
                        break;

                    case 6:
                        this.pet_create_id = reader.ReadUInt32();
                        break;

                    case 7:
                        this.get_type = reader.ReadUInt32();
                        break;

                    case 8:
                        this.is_var = reader.ReadUInt32();
                        break;

                    case 9:
                        this.skill_num = reader.ReadUInt32();
                        break;

                    case 10:
                        this.pet_level = reader.ReadUInt32();
                        break;

                    case 11:
                        this.pet_skill = reader.ReadString();
                        break;

                    case 12:
                        this.log_time = reader.ReadUInt32();
                        break;

                    default:
                        {
                            // Any field number outside 1 to 12, for example 13, lands here. The
                            // Lua environment is fetched from LuaManager.Instance only on this
                            // path, so a message with only known fields never touches Lua.
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            // The table is built once, on the first unknown field, and later
                            // unknown fields in the same message go into that same table. Extend
                            // stays null if none occur.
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
        /// Emits the declared fields in ascending number order and leaves extend untouched. A field
        /// equal to 0 or the empty string is skipped, which matches its DefaultValue, so a reader
        /// that starts from defaults sees the same value. Example: role_id 5 gives header byte 0x10
        /// (field 2 shifted left 3, wire type 0), then varint 0x05.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.id, writer);
            }
            if (this.role_id != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.role_id, writer);
            }
            if (this.role_name != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(this.role_name, writer);
            }
            if (this.pet_name != "")
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(this.pet_name, writer);
            }
            if (this.pet_id != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.pet_id, writer);
            }
            if (this.pet_create_id != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.pet_create_id, writer);
            }
            if (this.get_type != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.get_type, writer);
            }
            if (this.is_var != 0)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.is_var, writer);
            }
            if (this.skill_num != 0)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.skill_num, writer);
            }
            if (this.pet_level != 0)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.pet_level, writer);
            }
            if (this.pet_skill != "")
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                ProtoWriter.WriteString(this.pet_skill, writer);
            }
            // A log_time of 300 is written as header 0x60, then the varint bytes 0xAC 0x02.
            if (this.log_time != 0)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.log_time, writer);
            }
        }

        /// <summary>
        /// Holds fields whose numbers this class does not declare, as a Lua table filled by Read.
        /// Write does not output it.
        /// </summary>
        public XLua.LuaTable extend;

        /// <summary>
        /// The ProtoMember numbers must stay equal to the case labels in Read and the headers in
        /// Write, because those methods use literal numbers, not these attributes.
        /// </summary>
        [DefaultValue((long)0L), ProtoMember(1, IsRequired=false, Name="id", DataFormat=DataFormat.TwosComplement)]
        public uint id;

        [ProtoMember(2, IsRequired=false, Name="role_id", DataFormat=DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint role_id;

        /// <summary>
        /// Strings start as the empty string, so Write skips them on a fresh instance. Read
        /// replaces the value only when field 3 is present.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="role_name", DataFormat=DataFormat.Default), DefaultValue("")]
        public string role_name = "";

        [ProtoMember(4, IsRequired=false, Name="pet_name", DataFormat=DataFormat.Default), DefaultValue("")]
        public string pet_name = "";

        [ProtoMember(5, IsRequired=false, Name="pet_id", DataFormat=DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint pet_id;

        [DefaultValue((long)0L), ProtoMember(6, IsRequired=false, Name="pet_create_id", DataFormat=DataFormat.TwosComplement)]
        public uint pet_create_id;

        [ProtoMember(7, IsRequired=false, Name="get_type", DataFormat=DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint get_type;

        [ProtoMember(8, IsRequired=false, Name="is_var", DataFormat=DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint is_var;

        [DefaultValue((long)0L), ProtoMember(9, IsRequired=false, Name="skill_num", DataFormat=DataFormat.TwosComplement)]
        public uint skill_num;


        [DefaultValue((long)0L)]
        [ProtoMember(10, IsRequired=false, Name="pet_level", DataFormat=DataFormat.TwosComplement)]
        public uint pet_level;


        [ProtoMember(11, IsRequired=false, Name="pet_skill", DataFormat=DataFormat.Default), DefaultValue("")]
        public string pet_skill = "";

        [DefaultValue((long)0L), ProtoMember(12, IsRequired=false, Name="log_time", DataFormat=DataFormat.TwosComplement)]
        public uint log_time;
    }
}
