/*
 * Carries one skill cast together with a list of per-target confirmations, encoded and decoded as
 * a protobuf message by hand. Read fills the scalar fields and reads each tag 8 entry as its own
 * length-delimited sub-item through MsgConfirmUseSkill.Read. It also reads center_pos into a
 * Point3 and passes unknown tags to the Lua table in extend. Write emits non-zero scalars, one tag
 * 8 record per list element and center_pos when set, in ascending tag order. No field uses tag 6,
 * so a tag 6 in the input is stored in extend.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;
using System.ComponentModel;
namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestConfirmUseSkillSet")]
    public class MsgRequestConfirmUseSkillSet : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Sets MsgId to this type's fixed message id, which the Lua calls on Read's default path
        /// pass along with each unknown tag.
        /// </summary>
        public MsgRequestConfirmUseSkillSet()
        {
            this.MsgId = 1934072336;
        }

        /// <summary>
        /// Only tags present in the input are assigned, so other fields keep their previous values;
        /// the loop ends when ReadFieldHeader returns 0 at the end of the message or enclosing
        /// sub-item.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            // Drops Lua fields left from an earlier Read so extend holds only this message's
            // unknown tags.
            extend = null;
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
            {
                switch (tag)
                {
                    case 1:
                        this.casting_id = reader.ReadUInt32();
                        break;
                    case 2:
                        this.cast_eid = reader.ReadUInt32();
                        break;
                    case 3:
                        this.cast_etype = reader.ReadInt32();
                        break;
                    case 4:
                        this.skill_id = reader.ReadInt32();
                        break;
                    case 5:
                        this.sub_skill_id = reader.ReadInt32();
                        break;
                    case 7:
                        this.time = reader.ReadInt32();
                        break;
                    case 8:
                        // Remembers the current tag so the loop below keeps reading entries while
                        // each following header carries the same number.
                        var confirms_fieldNumber = reader.FieldNumber;
                        // The list is cleared each time this case is entered, so if tag 8 entries
                        // are interleaved with other fields only the last consecutive run remains;
                        // an input ordered 8, 8, 9, 8 ends with one confirmation.
                        this.confirms.Clear();
                        do
                        {
                            var token_confirms = ProtoReader.StartSubItem(reader);
                            // Each entry is a fresh MsgConfirmUseSkill, so its constructor sets
                            // its own MsgId and its Read keeps nested unknown tags in that entry's
                            // own extend.
                            var confirms_model = new MsgConfirmUseSkill();
                            confirms_model.Read(reader);
                            this.confirms.Add(confirms_model);
                            ProtoReader.EndSubItem(token_confirms, reader);
                        } while (reader.TryReadFieldHeader(confirms_fieldNumber));
                        break;
                    case 9:
                        var token_center_pos = ProtoReader.StartSubItem(reader);
                        // An existing center_pos is read into in place; a new Point3 is created
                        // only when it is null.
                        if (this.center_pos == null) this.center_pos = new Point3();
                        this.center_pos.Read(reader);
                        ProtoReader.EndSubItem(token_center_pos, reader);
                        break;
                    case 10:
                        this.is_carom = reader.ReadUInt32();
                        break;
                    case 11:
                        this.verify_value = reader.ReadInt32();
                        break;
                    case 12:
                        this.config_verify_value = reader.ReadInt32();
                        break;
                    default:
                        // Any tag not handled above, including 6, is stored in the Lua table,
                        // which is created on the first such tag; this needs
                        // LuaManager.Instance.LuaEnv to be available.
                        var _t = LuaManager.Instance.LuaEnv;
                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(_t.L, _t.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(_t.L, reader, _t.translator, extend, MsgId, tag);
                        break;
                }
            }
        }


        /// <summary>
        /// Writes fields in ascending tag order, skipping scalars equal to zero and a null
        /// center_pos; the contents of extend are not written.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {


            if (this.casting_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.casting_id, writer);
            }


            if (this.cast_eid != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.cast_eid, writer);
            }


            if (this.cast_etype != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.cast_etype, writer);
            }


            if (this.skill_id != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.skill_id, writer);
            }


            if (this.sub_skill_id != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.sub_skill_id, writer);
            }


            if (this.time != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.time, writer);
            }

            // A null or empty list writes nothing, and each element gets its own header and
            // length-delimited sub-item, so three confirmations produce three separate tag 8
            // records.
            if (this.confirms != null)
            {
                foreach (var obj in this.confirms)
                {
                    ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                    var t_confirms = ProtoWriter.StartSubItem(obj, writer);
                    obj.Write(writer);
                    ProtoWriter.EndSubItem(t_confirms, writer);
                }
            }
            if (this.center_pos != null)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                var t_center_pos = ProtoWriter.StartSubItem(this.center_pos, writer);
                this.center_pos.Write(writer);
                ProtoWriter.EndSubItem(t_center_pos, writer);
            }


            // is_carom is sent as an unsigned varint, so any non-zero value is written as-is
            // rather than reduced to 1.
            if (this.is_carom != 0)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.is_carom, writer);
            }


            if (this.verify_value != 0)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.verify_value, writer);
            }


            if (this.config_verify_value != 0)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.config_verify_value, writer);
            }
        }
        /// <summary>
        /// Holds fields whose tags this class does not define, including tag 6; it is null after a
        /// Read in which every tag was known.
        /// </summary>
        public LuaTable extend;
        /// <summary>
        /// These attributes repeat the tag numbers and formats that Read and Write hard-code, so a
        /// tag change must be made in all three places.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"casting_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint casting_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"cast_eid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint cast_eid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"cast_etype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int cast_etype;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int skill_id;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"sub_skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int sub_skill_id;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int time;
        /// <summary>
        /// confirms starts as an empty list rather than null, so Read can call Clear and Add
        /// without a null check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name = @"confirms", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgConfirmUseSkill> confirms = new List<MsgConfirmUseSkill>();
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"center_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Point3 center_pos;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"is_carom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint is_carom;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"verify_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int verify_value;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"config_verify_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int config_verify_value;
    }
}
