/*
 * Carries an eleven-field protobuf message, nine uint and two string fields. The constructor fixes
 * base.MsgId. Read assigns fields 1 to 11 by number and diverts any other number into a Lua table
 * in extend. Write outputs only non-default fields, in number order. The field numbers are local
 * to this message: here skill_num is 9 and is_var is 10.
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;

    /// <summary>
    /// 宠物技能使用埋点日志
    /// </summary>
    [ProtoContract(Name="tbllog_PetSkillUseLog"), Serializable]
    public class tbllog_PetSkillUseLog : Msg
    {
        /// <summary>
        /// The id set here is the one passed to LuaProtoUtility whenever Read meets an unrecognised
        /// field.
        /// </summary>
        public tbllog_PetSkillUseLog()
        {
            base.MsgId = 0xc77df18d;
        }

        /// <summary>
        /// Loops while ReadFieldHeader returns a positive field number. Each case reads with the
        /// method that matches the member's type, so changing a member from uint to a signed or
        /// string type means changing its case here and its branch in Write together.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            // Without this reset, a second Read on the same object would add unknown fields to the
            // table left from the first.
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                int num = reader.FieldNumber;
                // A repeated field number simply overwrites the member, so the last occurrence in
                // the input wins.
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
                        this.use_type = reader.ReadUInt32();
                        break;

                    case 7:
                        this.use_skill_id = reader.ReadUInt32();
                        break;

                    case 8:
                        this.be_replace_skill_id = reader.ReadUInt32();
                        break;

                    case 9:
                        this.skill_num = reader.ReadUInt32();
                        break;

                    case 10:
                        this.is_var = reader.ReadUInt32();
                        break;

                    case 11:
                        this.log_time = reader.ReadUInt32();
                        break;

                    // Numbers above 11 reach this branch and are handed to
                    // LuaProtoUtility.ReadFieldItem together with the message id and the extend
                    // table. The Lua state is taken from LuaManager.Instance at that moment.
                    default:
                        {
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
        /// Writes only members that differ from 0 or the empty string, so a freshly constructed
        /// instance produces no bytes. Example: use_skill_id 1001 becomes header 0x38 (7 shifted
        /// left 3), followed by varint 0xE9 0x07.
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
            if (this.use_type != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.use_type, writer);
            }
            if (this.use_skill_id != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.use_skill_id, writer);
            }
            if (this.be_replace_skill_id != 0)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.be_replace_skill_id, writer);
            }
            if (this.skill_num != 0)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.skill_num, writer);
            }
            if (this.is_var != 0)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.is_var, writer);
            }
            // Field 11 is the last header, 0x58 for the varint log_time. A value of 0 leaves it
            // out entirely.
            if (this.log_time != 0)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.log_time, writer);
            }
        }

        /// <summary>
        /// Null unless the last Read met a field number this class does not list. Write never reads
        /// it.
        /// </summary>
        public XLua.LuaTable extend;

        [DefaultValue((long)0L), ProtoMember(1, IsRequired=false, Name="id", DataFormat=DataFormat.TwosComplement)]
        public uint id;

        [ProtoMember(2, IsRequired=false, Name="role_id", DataFormat=DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint role_id;

        [ProtoMember(3, IsRequired=false, Name="role_name", DataFormat=DataFormat.Default), DefaultValue("")]
        public string role_name = "";

        [ProtoMember(4, IsRequired=false, Name="pet_name", DataFormat=DataFormat.Default), DefaultValue("")]
        public string pet_name = "";

        [ProtoMember(5, IsRequired=false, Name="pet_id", DataFormat=DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint pet_id;

        /// <summary>
        /// DefaultValue 0 on each numeric member matches the zero check in Write. TwosComplement
        /// here means a plain varint, not zigzag encoding.
        /// </summary>
        [ProtoMember(6, IsRequired=false, Name="use_type", DataFormat=DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint use_type;

        [DefaultValue((long)0L), ProtoMember(7, IsRequired=false, Name="use_skill_id", DataFormat=DataFormat.TwosComplement)]
        public uint use_skill_id;

        [DefaultValue((long)0L), ProtoMember(8, IsRequired=false, Name="be_replace_skill_id", DataFormat=DataFormat.TwosComplement)]
        public uint be_replace_skill_id;

        [ProtoMember(9, IsRequired=false, Name="skill_num", DataFormat=DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint skill_num;

        [DefaultValue((long)0L), ProtoMember(10, IsRequired=false, Name="is_var", DataFormat=DataFormat.TwosComplement)]
        public uint is_var;

        [ProtoMember(11, IsRequired=false, Name="log_time", DataFormat=DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint log_time;
    }
}
