/*
 * Encodes and decodes one skill-use confirmation as a protobuf message by hand, reading and
 * writing fourteen tagged fields directly through ProtoReader and ProtoWriter. Read walks field
 * headers until the message or enclosing sub-item ends. It fills scalar fields, reads the two
 * nested positions into Point3 objects, and sends any unrecognised tag to a Lua table kept in
 * extend. Write emits only fields that differ from their zero or null default, in ascending tag
 * order, using the tag numbers and wire types the ProtoMember attributes declare. Instances are
 * also read and written as the repeated confirms entries of MsgRequestConfirmUseSkillSet.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;
using System.ComponentModel;
namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgConfirmUseSkill")]
    public class MsgConfirmUseSkill : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Sets MsgId to this type's fixed message id, which the Lua calls on Read's default path
        /// pass along with each unknown tag.
        /// </summary>
        public MsgConfirmUseSkill()
        {
            this.MsgId = 1567108015;
        }

        /// <summary>
        /// Only tags present in the input are assigned, so fields the input omits keep whatever
        /// value they held before Read; a tag that appears twice keeps the later value.
        /// ReadFieldHeader returns 0 at the end of the message or enclosing sub-item, which ends
        /// the loop.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            // Drops Lua fields left from an earlier Read so extend holds only this message's
            // unknown tags; the typed fields are not reset here.
            extend = null;
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
            {
                switch (tag)
                {
                    case 1:
                        this.target_eid = reader.ReadUInt32();
                        break;
                    case 2:
                        this.target_etype = reader.ReadInt32();
                        break;
                    case 3:
                        // StartSubItem consumes the length prefix of the embedded Point3 and
                        // limits reading to it; the token must go back to EndSubItem after the
                        // inner Read so the outer loop resumes after the nested bytes.
                        var token_pos = ProtoReader.StartSubItem(reader);
                        // An existing pos is read into in place; a new Point3 is created only when
                        // pos is null.
                        if (this.pos == null) this.pos = new Point3();
                        this.pos.Read(reader);
                        ProtoReader.EndSubItem(token_pos, reader);
                        break;
                    case 4:
                        this.context = reader.ReadInt32();
                        break;
                    case 5:
                        var token_move_to = ProtoReader.StartSubItem(reader);
                        if (this.move_to == null) this.move_to = new Point3();
                        this.move_to.Read(reader);
                        ProtoReader.EndSubItem(token_move_to, reader);
                        break;
                    case 6:
                        // Floats travel as fixed four-byte values, matching the Fixed32 wire type
                        // Write uses for tags 6, 12, 13 and 14.
                        this.hurt_angle = reader.ReadSingle();
                        break;
                    case 7:
                        this.hit_times = reader.ReadInt32();
                        break;
                    case 8:
                        this.bullet_src_uid = reader.ReadInt32();
                        break;
                    case 9:
                        this.bullet_id = reader.ReadInt32();
                        break;
                    case 10:
                        this.need_change_pos_flag = reader.ReadInt32();
                        break;
                    case 11:
                        this.hited_trace_id = reader.ReadInt32();
                        break;
                    case 12:
                        this.hited_track_angle = reader.ReadSingle();
                        break;
                    case 13:
                        this.hited_track_pos_x = reader.ReadSingle();
                        break;
                    case 14:
                        this.hited_track_pos_z = reader.ReadSingle();
                        break;
                    default:
                        // Any tag outside 1 to 14 is kept, not dropped: the Lua table is created
                        // on the first unknown tag only, and each such field is stored into it
                        // with this MsgId and its tag. This path uses LuaManager.Instance.LuaEnv's
                        // L and translator directly, so a Lua environment must exist whenever
                        // unknown tags arrive.
                        var _t = LuaManager.Instance.LuaEnv;
                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(_t.L, _t.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(_t.L, reader, _t.translator, extend, MsgId, tag);
                        break;
                }
            }
        }


        /// <summary>
        /// Each field goes out as a header of tag and wire type followed by its value. A field
        /// equal to its default is skipped, so a message with all fields zero or null writes no
        /// bytes, and the contents of extend are not written. For example, target_eid = 5 becomes
        /// header byte 0x08, from (1 &lt;&lt; 3) | 0, then varint 0x05.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {


            if (this.target_eid != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.target_eid, writer);
            }


            if (this.target_etype != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                // WriteInt32 sign-extends a negative value, so -1 costs a ten-byte varint while
                // small positive values take one byte.
                ProtoWriter.WriteInt32(this.target_etype, writer);
            }


            if (this.pos != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                // The token reserves room for the nested length prefix, which EndSubItem fills in
                // once pos.Write has produced the inner bytes; these two calls must stay paired.
                var t_pos = ProtoWriter.StartSubItem(this.pos, writer);
                this.pos.Write(writer);
                ProtoWriter.EndSubItem(t_pos, writer);
            }


            if (this.context != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.context, writer);
            }


            if (this.move_to != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                var t_move_to = ProtoWriter.StartSubItem(this.move_to, writer);
                this.move_to.Write(writer);
                ProtoWriter.EndSubItem(t_move_to, writer);
            }


            // The comparison with 0f is also true for -0f, so negative zero is not sent and reads
            // back as 0f, while NaN compares unequal and is written.
            if (this.hurt_angle != 0f)
            {
                // The header for tag 6 with Fixed32 is (6 << 3) | 5 = 53, followed by the float's
                // four bytes.
                ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(this.hurt_angle, writer);
            }


            if (this.hit_times != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.hit_times, writer);
            }


            if (this.bullet_src_uid != 0)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.bullet_src_uid, writer);
            }


            if (this.bullet_id != 0)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.bullet_id, writer);
            }


            if (this.need_change_pos_flag != 0)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.need_change_pos_flag, writer);
            }


            if (this.hited_trace_id != 0)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.hited_trace_id, writer);
            }


            if (this.hited_track_angle != 0f)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(this.hited_track_angle, writer);
            }


            if (this.hited_track_pos_x != 0f)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(this.hited_track_pos_x, writer);
            }


            if (this.hited_track_pos_z != 0f)
            {
                ProtoWriter.WriteFieldHeader(14, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(this.hited_track_pos_z, writer);
            }
        }
        /// <summary>
        /// Holds fields whose tags this class does not define, as filled on Read's default path; it
        /// is null after a Read in which every tag was known.
        /// </summary>
        public LuaTable extend;
        /// <summary>
        /// These attributes repeat the tag numbers and formats that Read and Write hard-code, so
        /// changing a tag or format means changing all three places to keep attribute-driven and
        /// hand-written encoding in agreement.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"target_eid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint target_eid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"target_etype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int target_etype;
        /// <summary>
        /// Point3 members default to null and use the Default data format, matching the
        /// length-delimited String wire type written for tags 3 and 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Point3 pos;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"context", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int context;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"move_to", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Point3 move_to;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"hurt_angle", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float hurt_angle;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"hit_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int hit_times;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"bullet_src_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int bullet_src_uid;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"bullet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int bullet_id;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"need_change_pos_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int need_change_pos_flag;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"hited_trace_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int hited_trace_id;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"hited_track_angle", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float hited_track_angle;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"hited_track_pos_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float hited_track_pos_x;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"hited_track_pos_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float hited_track_pos_z;
    }
}
