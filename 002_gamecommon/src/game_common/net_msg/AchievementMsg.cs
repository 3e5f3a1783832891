/*
 * Achievement protobuf messages, their registration with MsgFactory, and their Copy/Merge helpers.
 * Each message class decodes its known field numbers by hand in Read. Any other field number goes
 * through LuaProtoUtility into a Lua table, extend, which is created lazily. Write emits only
 * known fields that are non-zero. AchievementData is a SyncObject with a second decoder,
 * SyncReadFromStream, which records the name of each field that arrives and then raises one
 * field-update dispatch. The _register classes map each type to the numeric id that its
 * constructor stores in MsgId.
 */
using System;
using System.Collections.Generic;
using XLua;
using XLua.LuaDLL;
using ProtoBuf.Net;
using game_common.net_msg;

namespace game_common.net_msg
{
    /// <summary>
    /// The id passed here is the same literal that the AchievementData constructor assigns to
    /// MsgId, so the two must be changed together.
    /// </summary>
    public class AchievementData_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<AchievementData>((uint)1362190750);
        }
    }
    [Serializable, ProtoBuf.ProtoContract(Name = @"AchievementData")]
    public class AchievementData : ProtoBuf.Net.SyncObject
    {
        /// <summary>
        /// Holds the values of field numbers this class has no case for; it stays null until such a
        /// field is read.
        /// </summary>
        public XLua.LuaTable extend;
        public AchievementData() { this.MsgId = 1362190750; }
        /// <summary>
        /// Incremental update path. Unlike Read, it does not reset extend, so unknown fields from
        /// earlier syncs stay in the table. Each known field it reads also adds its name to
        /// mUpdateFieldFlag.
        /// </summary>
        public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
        {
            int inbuff;
            // ReadFieldHeader returns 0 at the end of the message, which ends the loop; any other
            // value is the number of the field that follows.
            while ((inbuff = reader.ReadFieldHeader()) > 0)
            {
                switch (inbuff)
                {
                    case 1:
                        this.achieve_id = reader.ReadInt32();
                        this.mUpdateFieldFlag.Add("achieve_id");
                        break;
                    case 2:
                        this.reach_state = reader.ReadUInt32();
                        this.mUpdateFieldFlag.Add("reach_state");
                        break;
                    case 3:
                        this.progress_rate = reader.ReadInt32();
                        this.mUpdateFieldFlag.Add("progress_rate");
                        break;
                    case 4:
                        this.update_time = reader.ReadInt32();
                        this.mUpdateFieldFlag.Add("update_time");
                        break;

                    default:
                        // An unknown field number is passed to the Lua side together with
                        // mUpdateFieldFlag. The call has to consume the field's value, because the
                        // loop next expects a header.
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.SyncReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, inbuff, this.mUpdateFieldFlag);
                        break;
                }
            }
            // Runs once, after the whole stream is consumed, so one dispatch covers every field
            // changed by this update rather than one dispatch per field.
            this.DispatchFieldUpdate();
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Clearing extend first stops a reused instance from keeping unknown fields from a
            // previous decode; a new table is made only if this stream holds some.
            this.extend = null;
            int inbuff;
            while ((inbuff = reader.ReadFieldHeader()) > 0)
            {
                switch (inbuff)
                {
                    case 1:
                        this.achieve_id = reader.ReadInt32();
                        break;
                    case 2:
                        this.reach_state = reader.ReadUInt32();
                        break;
                    case 3:
                        this.progress_rate = reader.ReadInt32();
                        break;
                    case 4:
                        this.update_time = reader.ReadInt32();
                        break;

                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, inbuff);
                        break;
                }
            }

        }
        /// <summary>
        /// Zero values are skipped, matching the DefaultValue of each member. A reader then sees an
        /// absent field and keeps 0, so 0 and "not sent" decode the same. Only the four known
        /// fields are written; extend takes no part.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.achieve_id != 0)
            {
                // Variant is the varint wire type used for all four integer fields. This field
                // number must match the case label in both decoders and the ProtoMember number.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.achieve_id, writer);
            }
            if (this.reach_state != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.reach_state, writer);
            }
            if (this.progress_rate != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.progress_rate, writer);
            }
            if (this.update_time != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.update_time, writer);
            }

        }
        /// <summary>
        /// The ProtoMember numbers mirror the hand-written numbers in Read, SyncReadFromStream and
        /// Write, so renumbering a field means changing it in all four places.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"achieve_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int achieve_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"reach_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint reach_state;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"progress_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int progress_rate;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"update_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int update_time;
    }
    public class AchievementDataHelper
    {
        public static void Copy(AchievementData dest, AchievementData src)
        {
            dest.achieve_id = src.achieve_id;
            dest.reach_state = src.reach_state;
            dest.progress_rate = src.progress_rate;
            dest.update_time = src.update_time;
        }
        /// <summary>
        /// Every field treats 0 as unset. With dest.reach_state 3 and src.reach_state 0, the result
        /// keeps 3, so no field can be reset to zero through Merge.
        /// </summary>
        public static void Merge(AchievementData dest, AchievementData src)
        {
            if (src.achieve_id != 0)
            {
                dest.achieve_id = src.achieve_id;
            }
            if (src.reach_state != 0)
            {
                dest.reach_state = src.reach_state;
            }
            if (src.progress_rate != 0)
            {
                dest.progress_rate = src.progress_rate;
            }
            if (src.update_time != 0)
            {
                dest.update_time = src.update_time;
            }
        }
    }
    public class AchievementMsg_register
    {
        public static void Register()
        {
            // AchievementSubTypeData gets an id of its own here, even though it is also the
            // element type of point_list. Each id must equal the literal its type's constructor
            // assigns to MsgId.
            MsgFactory.RegCreator<MsgAchievementSubTypeListRequest>((uint)3417549890);
            MsgFactory.RegCreator<AchievementSubTypeData>((uint)3124331116);
            MsgFactory.RegCreator<MsgAchievementSubTypeListResponse>((uint)3337191857);
        }
    }
    [Serializable, ProtoBuf.ProtoContract(Name = @"MsgAchievementSubTypeListRequest")]
    public class MsgAchievementSubTypeListRequest : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgAchievementSubTypeListRequest() { this.MsgId = 3417549890; }
        /// <summary>
        /// Read and Write have empty bodies, so this request travels with no fields.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
    [Serializable, ProtoBuf.ProtoContract(Name = @"AchievementSubTypeData")]
    public class AchievementSubTypeData : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public AchievementSubTypeData() { this.MsgId = 3124331116; }
        /// <summary>
        /// When this is called for a point_list element, the reader is bounded to that element's
        /// sub-item. ReadFieldHeader therefore returns 0 at the element's end rather than at the
        /// end of the outer message.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int inbuff;
            while ((inbuff = reader.ReadFieldHeader()) > 0)
            {
                switch (inbuff)
                {
                    case 1:
                        this.achieve_id = reader.ReadInt32();
                        break;
                    case 2:
                        this.achieve_point = reader.ReadInt32();
                        break;

                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, inbuff);
                        break;
                }
            }

        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.achieve_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.achieve_id, writer);
            }
            if (this.achieve_point != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.achieve_point, writer);
            }

        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"achieve_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int achieve_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"achieve_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int achieve_point;
    }
    [Serializable, ProtoBuf.ProtoContract(Name = @"MsgAchievementSubTypeListResponse")]
    public class MsgAchievementSubTypeListResponse : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgAchievementSubTypeListResponse() { this.MsgId = 3337191857; }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int inbuff;
            while ((inbuff = reader.ReadFieldHeader()) > 0)
            {
                switch (inbuff)
                {
                    case 1:
                        // num2 keeps the current field number so the do-while can go on reading
                        // consecutive entries of that field without returning to the switch.
                        int num2 = reader.FieldNumber;
                        // The list is emptied before elements are added, so decoding into a reused
                        // instance does not keep old entries.
                        this.point_list.Clear();
                        do
                        {
                            // StartSubItem reads the length prefix and bounds the reader to one
                            // element. EndSubItem must follow the nested Read so the outer reader
                            // resumes right after that element.
                            var token1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var val = new AchievementSubTypeData();
                            val.Read(reader);
                            this.point_list.Add(val);
                            ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                        }
                        while (reader.TryReadFieldHeader(num2));
                        break;

                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, inbuff);
                        break;
                }
            }

        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.point_list != null)
            {
                foreach (var val in this.point_list)
                {
                    // Each element gets its own field-1 header with the String (length-delimited)
                    // wire type, the layout of a repeated embedded message. StartSubItem and
                    // EndSubItem put the length prefix around val.Write. An empty list writes
                    // nothing.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    var token1 = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                    val.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
                }
            }

        }
        /// <summary>
        /// Initialised to an empty list, so Read's Clear and the helpers' Clear and Add find a list
        /// on a freshly constructed instance.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"point_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AchievementSubTypeData> point_list = new global::System.Collections.Generic.List<AchievementSubTypeData>();
    }
    public class MsgAchievementSubTypeListRequestHelper
    {
        /// <summary>
        /// Empty bodies: calling Copy or Merge leaves dest unchanged.
        /// </summary>
        public static void Copy(MsgAchievementSubTypeListRequest dest, MsgAchievementSubTypeListRequest src)
        {

        }
        public static void Merge(MsgAchievementSubTypeListRequest dest, MsgAchievementSubTypeListRequest src)
        {

        }
    }
    public class AchievementSubTypeDataHelper
    {
        public static void Copy(AchievementSubTypeData dest, AchievementSubTypeData src)
        {
            dest.achieve_id = src.achieve_id;
            dest.achieve_point = src.achieve_point;
        }
        /// <summary>
        /// Both fields follow the non-zero rule. With src.achieve_point 0, dest keeps its current
        /// points.
        /// </summary>
        public static void Merge(AchievementSubTypeData dest, AchievementSubTypeData src)
        {
            if (src.achieve_id != 0)
            {
                dest.achieve_id = src.achieve_id;
            }
            if (src.achieve_point != 0)
            {
                dest.achieve_point = src.achieve_point;
            }
        }
    }
    public class MsgAchievementSubTypeListResponseHelper
    {
        public static void Copy(MsgAchievementSubTypeListResponse dest, MsgAchievementSubTypeListResponse src)
        {
            // Each element is a new AchievementSubTypeData filled by
            // AchievementSubTypeDataHelper.Copy, so dest holds its own element objects rather than
            // the ones in src.
            dest.point_list.Clear();
            foreach (var val in src.point_list)
            {
                var val2 = new AchievementSubTypeData();
                AchievementSubTypeDataHelper.Copy(val2, val);
                dest.point_list.Add(val2);
            }
        }
        public static void Merge(MsgAchievementSubTypeListResponse dest, MsgAchievementSubTypeListResponse src)
        {
            // point_list is replaced exactly as in Copy; entries are not merged element by
            // element, so a src with an empty list leaves dest.point_list empty.
            dest.point_list.Clear();
            foreach (var val in src.point_list)
            {
                var val2 = new AchievementSubTypeData();
                AchievementSubTypeDataHelper.Copy(val2, val);
                dest.point_list.Add(val2);
            }
        }
    }
}
