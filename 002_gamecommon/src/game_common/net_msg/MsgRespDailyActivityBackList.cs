/*
 * Response message made of six repeated int lists on field numbers 1 to 6. Read accepts each list
 * in both protobuf encodings, a packed length-delimited block of varints or one header per
 * element, and appends to the existing lists; field numbers outside 1 to 6 go to the extend Lua
 * table. Write uses the unpacked form and writes the lists one after another in field order. Each
 * list is read and written on its own, so nothing here keeps their lengths equal.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = "MsgRespDailyActivityBackList")]
    public class MsgRespDailyActivityBackList : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Collects fields numbered outside 1 to 6; it is reset to null when Read starts, but the
        /// six lists are not cleared.
        /// </summary>
        public XLua.LuaTable extend = null;
        [ProtoMember(1, Name = "activityid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> activityid = new List<int>();
        [ProtoMember(2, Name = "back_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> back_time = new List<int>();
        [ProtoMember(3, Name = "state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> state = new List<int>();
        [ProtoMember(4, Name = "level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> level = new List<int>();
        [ProtoMember(5, Name = "vip_back_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> vip_back_time = new List<int>();
        [ProtoMember(6, Name = "vip_back_extra_yb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> vip_back_extra_yb = new List<int>();

        public MsgRespDailyActivityBackList()
        {
            this.MsgId = 2247981659U;
        }

        /// <summary>
        /// The loop stops when ReadFieldHeader returns 0 at the end of the input; num is the field
        /// number that selects the case.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num = 0;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                int num2 = num;
                switch (num2)
                {
                    case 1:
                        // WireType.String here means the packed form: a single length-delimited
                        // block holding the varints back to back.
                        if (reader.WireType == global::ProtoBuf.WireType.String)
                        {
                            // StartSubItem limits reading to the block, HasSubValue stays true
                            // while bytes remain in it, and EndSubItem has to run afterwards to
                            // return the reader to the outer message.
                            global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                // Each value is read as an int32 varint; a negative entry in the
                                // block occupies ten bytes.
                                this.activityid.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            // Unpacked form: the header has already been consumed, so the do loop
                            // reads its value first. TryReadFieldHeader consumes the next header
                            // only if it has the same field number; any other header is left for
                            // the outer loop.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                // For the input field 1 = 4, field 1 = 8, field 2 = 1, this loop
                                // appends 4 and 8, then TryReadFieldHeader sees field 2 and stops.
                                this.activityid.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        break;
                    case 2:
                        // Uses the same two-form handling as field 1, appending to back_time.
                        if (reader.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                this.back_time.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                this.back_time.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        break;
                    case 3:
                        // state follows the same pattern. Packed and unpacked entries for one
                        // field can both appear in a single input, and both are appended in
                        // arrival order.
                        if (reader.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                this.state.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                this.state.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        break;
                    case 4:
                        if (reader.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                this.level.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                this.level.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        break;
                    case 5:
                        if (reader.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                this.vip_back_time.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                this.vip_back_time.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        break;
                    case 6:
                        // The last known field, vip_back_extra_yb, is read the same way as fields
                        // 1 to 5.
                        if (reader.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                this.vip_back_extra_yb.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                this.vip_back_extra_yb.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        break;
                    default:
                        {
                            // For any other field number, the Lua table is created on first need
                            // with this MsgId, and ReadFieldItem is given the reader and the field
                            // number to store the value.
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

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Null lists are skipped rather than throwing. An empty list writes nothing, so a
            // reader leaves its own list empty too.
            if (this.activityid != null)
            {
                // Each element gets its own field-1 header and varint, so [5, 7] becomes header 1,
                // 5, header 1, 7. Zeros are written too, unlike in the single-value messages.
                foreach (int var in this.activityid)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(var, writer);
                }
            }

            // Lists are written in field-number order 1 to 6; Read does not depend on that order.
            if (this.back_time != null)
            {
                foreach (int var in this.back_time)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(var, writer);
                }
            }

            if (this.state != null)
            {
                foreach (int var in this.state)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(var, writer);
                }
            }

            if (this.level != null)
            {
                foreach (int var in this.level)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(var, writer);
                }
            }

            if (this.vip_back_time != null)
            {
                foreach (int var in this.vip_back_time)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(var, writer);
                }
            }

            // extend is not written, so unknown fields captured by Read are dropped when this
            // object is written out.
            if (this.vip_back_extra_yb != null)
            {
                foreach (int var in this.vip_back_extra_yb)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(var, writer);
                }
            }

        }

    }
}
