/*
 * A protobuf sync object for one buff's state, with read and write code written out by hand
 * instead of left to reflection. Write emits a field only when it differs from its default, which
 * is zero, or 1 for stack_num and need_reset_buff_value, so an omitted field reads back as that
 * default only on a freshly constructed object. Read decodes a message into the fields without
 * recording changes. SyncReadFromStream applies a partial update, adds each changed field's name
 * to mUpdateFieldFlag and then calls DispatchFieldUpdate once. Both readers pass unknown field
 * numbers to LuaProtoUtility, which stores them in the Lua table extend.
 */
using System;
using System.ComponentModel;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BuffSync")]
    public class BuffSync : global::ProtoBuf.Net.SyncObject
    {
        /// <summary>
        /// Sets MsgId to the ID that Buff_register passes to MsgFactory.RegCreator for this type.
        /// The default branches of both readers also pass MsgId to LuaProtoUtility.
        /// </summary>
        public BuffSync()
        {
            this.MsgId = 973460626;
        }

        /// <summary>
        /// Holds fields numbered outside 1–13 and stays null until the first such field arrives.
        /// Read resets it to null, but SyncReadFromStream does not, so successive sync updates add
        /// to the same table.
        /// </summary>
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"buff_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int buff_id;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"skill_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skill_level;

        /// <summary>
        /// The unsigned fields 3, 5 and 13 are read with ReadUInt32 and written with WriteUInt32,
        /// so values above int.MaxValue keep their bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint start_time;

        /// <summary>
        /// This float uses DataFormat.FixedSize, so Write sends it as a 4-byte WireType.Fixed32
        /// value read back by ReadSingle, not as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"pass_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float pass_time;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"add_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint add_uid;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"src_sub_skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int src_sub_skill_id;

        /// <summary>
        /// The default is 1, not 0. Write skips the field when it equals 1, so a single stack costs
        /// no bytes, and a fresh object decodes a missing field 7 as 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"stack_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)1)]
        public int stack_num = (int)1;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"buff_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int buff_value;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"effect_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int effect_count;

        /// <summary>
        /// Sent as a 4-byte Fixed32 float, the same way as pass_time.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"real_total_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float real_total_time;

        /// <summary>
        /// Follows the same default-1 rule as stack_num, so Write sends an explicit 0 and omits 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"need_reset_buff_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)1)]
        public int need_reset_buff_value = (int)1;

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"refresh_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int refresh_count;

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"hp_armor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hp_armor;

        //----------------------------------------------------------------------
        public override void SyncReadFromStream(ProtoReader reader)
        {
            // Applies an incremental update. Each known field present in the stream is overwritten
            // and its name is added to mUpdateFieldFlag. Unknown numbers go to
            // LuaProtoUtility.SyncReadFieldItem, which also receives the flag set.
            int num;
            // The loop ends when ReadFieldHeader returns 0 or less, which protobuf-net does at the
            // end of the message. Each branch must read the field's value before the next header
            // is fetched.
            while (((num = reader.ReadFieldHeader()) > 0))
            {
                switch (num)
                {
                    case 1:
                        {
                            buff_id = reader.ReadInt32();
                            // The recorded string is exactly the field's name. If a field is
                            // renamed without updating this literal, the flag set keeps reporting
                            // the old name.
                            this.mUpdateFieldFlag.Add("buff_id");
                            break;
                        }
                    case 2:
                        {
                            skill_level = reader.ReadInt32();
                            this.mUpdateFieldFlag.Add("skill_level");
                            break;
                        }
                    case 3:
                        {
                            start_time = reader.ReadUInt32();
                            this.mUpdateFieldFlag.Add("start_time");
                            break;
                        }
                    case 4:
                        {
                            pass_time = reader.ReadSingle();
                            this.mUpdateFieldFlag.Add("pass_time");
                            break;
                        }
                    case 5:
                        {
                            add_uid = reader.ReadUInt32();
                            this.mUpdateFieldFlag.Add("add_uid");
                            break;
                        }
                    case 6:
                        {
                            src_sub_skill_id = reader.ReadInt32();
                            this.mUpdateFieldFlag.Add("src_sub_skill_id");
                            break;
                        }
                    case 7:
                        {
                            // Only fields present in the stream are touched. A sync that omits
                            // field 7 leaves stack_num unchanged rather than resetting it to 1.
                            stack_num = reader.ReadInt32();
                            this.mUpdateFieldFlag.Add("stack_num");
                            break;
                        }
                    case 8:
                        {
                            buff_value = reader.ReadInt32();
                            this.mUpdateFieldFlag.Add("buff_value");
                            break;
                        }
                    case 9:
                        {
                            effect_count = reader.ReadInt32();
                            this.mUpdateFieldFlag.Add("effect_count");
                            break;
                        }
                    case 10:
                        {
                            real_total_time = reader.ReadSingle();
                            this.mUpdateFieldFlag.Add("real_total_time");
                            break;
                        }
                    case 11:
                        {
                            need_reset_buff_value = reader.ReadInt32();
                            this.mUpdateFieldFlag.Add("need_reset_buff_value");
                            break;
                        }
                    case 12:
                        {
                            refresh_count = reader.ReadInt32();
                            this.mUpdateFieldFlag.Add("refresh_count");
                            break;
                        }
                    case 13:
                        {
                            hp_armor = reader.ReadUInt32();
                            this.mUpdateFieldFlag.Add("hp_armor");
                            break;
                        }
                    default:
                        // Unknown field numbers, for example 14, are kept rather than skipped.
                        // They are stored through the Lua environment taken from the LuaManager
                        // singleton.
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        // The table is created only on the first unknown field, so an update
                        // holding only fields 1–13 leaves extend as it was, possibly still null.
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        // Also receives mUpdateFieldFlag, so changes to Lua-held fields are
                        // recorded in the same set as the C# fields.
                        LuaProtoUtility.SyncReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num, this.mUpdateFieldFlag);
                        break;
                }
            }

            // Dispatch runs once, after every field in this update has been applied and flagged.
            // It runs even when the stream held no fields.
            this.DispatchFieldUpdate();
        }

        //----------------------------------------------------------------------
        public override void Read(ProtoReader reader)
        {
            // Only extend is reset here. Known fields absent from the stream keep their current
            // values, no names are added to mUpdateFieldFlag, and DispatchFieldUpdate is not
            // called.
            extend = null;
            int num;
            while (((num = reader.ReadFieldHeader()) > 0))
            {
                switch (num)
                {
                    case 1:
                        buff_id = reader.ReadInt32();
                        break;
                    case 2:
                        skill_level = reader.ReadInt32();
                        break;
                    case 3:
                        start_time = reader.ReadUInt32();
                        break;
                    case 4:
                        pass_time = reader.ReadSingle();
                        break;
                    case 5:
                        add_uid = reader.ReadUInt32();
                        break;
                    case 6:
                        src_sub_skill_id = reader.ReadInt32();
                        break;
                    case 7:
                        stack_num = reader.ReadInt32();
                        break;
                    case 8:
                        buff_value = reader.ReadInt32();
                        break;
                    case 9:
                        effect_count = reader.ReadInt32();
                        break;
                    case 10:
                        real_total_time = reader.ReadSingle();
                        break;
                    case 11:
                        need_reset_buff_value = reader.ReadInt32();
                        break;
                    case 12:
                        refresh_count = reader.ReadInt32();
                        break;
                    case 13:
                        hp_armor = reader.ReadUInt32();
                        break;
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        // Calls ReadFieldItem instead of the Sync variant, so no update flag set
                        // is passed.
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes fields in ascending number order, each only when it differs from its default. For
        /// example, buff_id 0, stack_num 1 and hp_armor 5 produce only field 13. Nothing in extend
        /// is written, so fields held only in the Lua table are not part of the output.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (buff_id != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(buff_id, writer);
            }
            if (skill_level != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(skill_level, writer);
            }
            if (start_time != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(start_time, writer);
            }
            // Floats are compared with 0 exactly. Because -0.0 equals 0 it is omitted, while NaN
            // is unequal to 0 and is written.
            if (pass_time != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(pass_time, writer);
            }
            if (add_uid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(add_uid, writer);
            }
            if (src_sub_skill_id != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(src_sub_skill_id, writer);
            }
            // Compares with 1 to match the initializer, so a stack_num of 0 is sent explicitly.
            if (stack_num != (int)1)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(stack_num, writer);
            }
            if (buff_value != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(buff_value, writer);
            }
            if (effect_count != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(effect_count, writer);
            }
            if (real_total_time != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(real_total_time, writer);
            }
            // Uses the same default-1 comparison, so 0 is written and 1 is left out.
            if (need_reset_buff_value != (int)1)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(need_reset_buff_value, writer);
            }
            if (refresh_count != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(refresh_count, writer);
            }
            if (hp_armor != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(hp_armor, writer);
            }
        }
    }
}
