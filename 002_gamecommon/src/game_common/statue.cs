/*
 * Protocol Buffers message classes for statue and cross-server boss data, each deriving from
 * ProtoBuf.Net.Msg and serializing itself by hand through ProtoReader and ProtoWriter. Every
 * constructor stamps a fixed MsgId. Read hands that MsgId to LuaProtoUtility together with any
 * field number the class does not recognize, collecting such fields into an extend Lua table that
 * is created on demand from LuaManager's environment. Write emits only scalar fields that differ
 * from their default, plus one length-delimited record per nested or list element. Container
 * messages call the nested types' Read and Write between StartSubItem and EndSubItem, and warning
 * 1591 for missing XML comments is switched off for the whole file.
 */
#pragma warning disable 1591

namespace game_common
{

    namespace net_msg
    {

        /// <summary>
        /// Six scalar fields numbered 1 to 6; the numbers in the ProtoMember attributes must stay
        /// in step with the literal case labels in Read and the headers in Write, because those
        /// methods use their own numbers.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StatueInfo")]
        public class StatueInfo : global::ProtoBuf.Net.Msg
        {
            /// <summary>
            /// 每个msg必外加的字段，自动生成代码时会先读取这个字段
            /// </summary>
            public XLua.LuaTable extend;

            /// <summary>
            /// MsgId is set before any Read, because Read's unknown-field path passes this.MsgId to
            /// LuaProtoUtility when it creates and fills extend.
            /// </summary>
            public StatueInfo()
            {
                this.MsgId = 166822992;
            }
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint id;

            /// <summary>
            /// TwosComplement means a plain varint: 300 takes two bytes, while a negative int such
            /// as point = -1 is sign-extended to ten bytes under the protobuf encoding; uint fields
            /// like id and player_id never take that path.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int point;

            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int state;

            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"statue_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int statue_id;

            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int time;

            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint player_id;
            /// <summary>
            /// Reads field headers until ReadFieldHeader returns 0 at the end of the message or of
            /// the enclosing sub-item, and stores each known number into its field. Fields absent
            /// from the input keep whatever value the instance already held, because nothing except
            /// extend is reset first.
            /// </summary>
            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                // extend is cleared so that unknown fields from an earlier Read of the same
                // instance do not carry over.
                this.extend = null;
                int fieldNumber;
                while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            this.id = reader.ReadUInt32();
                            break;
                        case 2:
                            this.point = reader.ReadInt32();
                            break;
                        case 3:
                            this.state = reader.ReadInt32();
                            break;
                        case 4:
                            this.statue_id = reader.ReadInt32();
                            break;
                        case 5:
                            this.time = reader.ReadInt32();
                            break;
                        case 6:
                            this.player_id = reader.ReadUInt32();
                            break;
                        // Any field number other than 1 to 6 lands here; LuaManager.Instance is
                        // fetched only on this path, so a message made up of known fields never
                        // touches the Lua environment.
                        default:
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            // The table is created once per Read, on the first unknown field, and
                            // every later unknown field goes into the same table.
                            if (extend == null)
                            {
                                extend = global::LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                            }
                            // The reader is positioned just after the header, and the loop relies
                            // on this call to move it past the field's value before the next
                            // ReadFieldHeader.
                            global::LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, fieldNumber);
                            break;
                    }
                }

            }

            /// <summary>
            /// Each field is written only when it differs from its default, so a StatueInfo with id
            /// 4 and everything else zero produces just a field-1 header and the varint 4. Nothing
            /// in extend is written by this method.
            /// </summary>
            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                if (this.id != default(uint))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(this.id, writer);
                }
                if (this.point != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.point, writer);
                }
                if (this.state != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.state, writer);
                }
                if (this.statue_id != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.statue_id, writer);
                }
                if (this.time != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.time, writer);
                }
                if (this.player_id != default(uint))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(this.player_id, writer);
                }
            }
        }

        /// <summary>
        /// Three int fields at numbers 1 to 3; instances are the elements of
        /// MsgRespStatueInfo.statues, whose Read calls this Read between StartSubItem and
        /// EndSubItem.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StatueBaseInfo")]
        public class StatueBaseInfo : global::ProtoBuf.Net.Msg
        {
            /// <summary>
            /// 每个msg必外加的字段，自动生成代码时会先读取这个字段
            /// </summary>
            public XLua.LuaTable extend;

            public StatueBaseInfo()
            {
                this.MsgId = 2155392505;
            }
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int type;

            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int num;

            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int time;
            /// <summary>
            /// When this runs as a list element, ReadFieldHeader returns 0 at the sub-item boundary
            /// set by StartSubItem, which is how the loop stops without reading into the next
            /// element.
            /// </summary>
            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                this.extend = null;
                int fieldNumber;
                while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            this.type = reader.ReadInt32();
                            break;
                        case 2:
                            this.num = reader.ReadInt32();
                            break;
                        case 3:
                            this.time = reader.ReadInt32();
                            break;
                        default:
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = global::LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                            }
                            global::LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, fieldNumber);
                            break;
                    }
                }

            }

            /// <summary>
            /// Writes into the sub-item the caller opened; with all three fields zero it writes
            /// nothing, and the element goes out as a zero-length record.
            /// </summary>
            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                if (this.type != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.type, writer);
                }
                if (this.num != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.num, writer);
                }
                if (this.time != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.time, writer);
                }
            }
        }

        /// <summary>
        /// Two int fields, drop_type and times; instances are the elements of
        /// MsgRespStatueInfo.collects.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StatueCollectBaseInfo")]
        public class StatueCollectBaseInfo : global::ProtoBuf.Net.Msg
        {
            /// <summary>
            /// 每个msg必外加的字段，自动生成代码时会先读取这个字段
            /// </summary>
            public XLua.LuaTable extend;

            public StatueCollectBaseInfo()
            {
                this.MsgId = 3005903553;
            }
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"drop_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int drop_type;

            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int times;
            /// <summary>
            /// Same unknown-field handling as the other messages: any number other than 1 or 2 goes
            /// to extend.
            /// </summary>
            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                this.extend = null;
                int fieldNumber;
                while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            this.drop_type = reader.ReadInt32();
                            break;
                        case 2:
                            this.times = reader.ReadInt32();
                            break;
                        default:
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = global::LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                            }
                            global::LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, fieldNumber);
                            break;
                    }
                }

            }

            /// <summary>
            /// A zero times is left out just like a zero drop_type, so the receiver cannot tell a
            /// zero from an absent field.
            /// </summary>
            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                if (this.drop_type != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.drop_type, writer);
                }
                if (this.times != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.times, writer);
                }
            }
        }

        /// <summary>
        /// Carries no fields of its own; only its MsgId tells it apart.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgReqStatueInfo")]
        public class MsgReqStatueInfo : global::ProtoBuf.Net.Msg
        {
            /// <summary>
            /// 每个msg必外加的字段，自动生成代码时会先读取这个字段
            /// </summary>
            public XLua.LuaTable extend;

            public MsgReqStatueInfo()
            {
                this.MsgId = 1247251094;
            }
            /// <summary>
            /// With no fields declared, Read returns at once and leaves extend as it was.
            /// </summary>
            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
            }

            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                // not required, we have nothing to write
            }
        }

        /// <summary>
        /// Holds two repeated nested-message fields: statues at field 1 and collects at field 2.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRespStatueInfo")]
        public class MsgRespStatueInfo : global::ProtoBuf.Net.Msg
        {
            /// <summary>
            /// 每个msg必外加的字段，自动生成代码时会先读取这个字段
            /// </summary>
            public XLua.LuaTable extend;

            public MsgRespStatueInfo()
            {
                this.MsgId = 3645182834;
            }
            /// <summary>
            /// Starts as an empty list so Read can Clear and Add without a null check; Write skips
            /// the field if it has been set to null.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name = @"statues", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public System.Collections.Generic.List<StatueBaseInfo> statues = new global::System.Collections.Generic.List<StatueBaseInfo>();
            [global::ProtoBuf.ProtoMember(2, Name = @"collects", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public System.Collections.Generic.List<StatueCollectBaseInfo> collects = new global::System.Collections.Generic.List<StatueCollectBaseInfo>();
            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                this.extend = null;
                int fieldNumber;
                while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            {
                                // reader.FieldNumber holds the number of the header just read (1
                                // here); the do-while keeps reading elements while the very next
                                // header repeats that number.
                                var blockfieldnumber = reader.FieldNumber;
                                // The list is cleared each time a run of field 1 starts. Example:
                                // input statues A, B, then collects C, then statues D reads A and
                                // B, stops at C, and on reaching D clears again, so statues ends
                                // up holding only D.
                                statues.Clear();
                                do
                                {
                                    // StartSubItem reads the length prefix and limits the reader
                                    // to this element, so the nested Read stops at the element's
                                    // end; EndSubItem with the same token restores the outer
                                    // limit. Each element is a new StatueBaseInfo, so entries
                                    // never share state.
                                    var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                    var msg = new StatueBaseInfo();
                                    msg.Read(reader);
                                    statues.Add(msg);
                                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                } while (reader.TryReadFieldHeader(blockfieldnumber));
                            }
                            break;
                        // Same run-and-clear handling as field 1, filling collects with
                        // StatueCollectBaseInfo elements.
                        case 2:
                            {
                                var blockfieldnumber = reader.FieldNumber;
                                collects.Clear();
                                do
                                {
                                    var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                    var msg = new StatueCollectBaseInfo();
                                    msg.Read(reader);
                                    collects.Add(msg);
                                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                } while (reader.TryReadFieldHeader(blockfieldnumber));
                            }
                            break;
                        default:
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = global::LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                            }
                            global::LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, fieldNumber);
                            break;
                    }
                }

            }

            /// <summary>
            /// Emits one field-1 record per statue, then one field-2 record per collect, so each
            /// list goes out as a single contiguous run that Read takes back in one pass; an empty
            /// or null list writes nothing.
            /// </summary>
            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                if (statues != null)
                {
                    var list = statues;
                    foreach (var msg in list)
                    {
                        // WireType.String marks a length-delimited value; StartSubItem and
                        // EndSubItem wrap msg.Write so the element's bytes get their length
                        // prefix.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        var token = global::ProtoBuf.ProtoWriter.StartSubItem(msg, writer);
                        msg.Write(writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
                if (collects != null)
                {
                    var list = collects;
                    foreach (var msg in list)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                        var token = global::ProtoBuf.ProtoWriter.StartSubItem(msg, writer);
                        msg.Write(writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }

        /// <summary>
        /// A single uint id at field 1; when id is 0, Write sends an empty body.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgReqCollectStatue")]
        public class MsgReqCollectStatue : global::ProtoBuf.Net.Msg
        {
            /// <summary>
            /// 每个msg必外加的字段，自动生成代码时会先读取这个字段
            /// </summary>
            public XLua.LuaTable extend;

            public MsgReqCollectStatue()
            {
                this.MsgId = 3652467345;
            }
            [global::System.ComponentModel.DefaultValue(default(uint))]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint id;
            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                this.extend = null;
                int fieldNumber;
                while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            this.id = reader.ReadUInt32();
                            break;
                        default:
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = global::LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                            }
                            global::LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, fieldNumber);
                            break;
                    }
                }

            }

            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                if (this.id != default(uint))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(this.id, writer);
                }
            }
        }

        /// <summary>
        /// Same layout as MsgReqCollectStatue, a single uint id at field 1, but with its own MsgId.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCancelCollectStatue")]
        public class MsgCancelCollectStatue : global::ProtoBuf.Net.Msg
        {
            /// <summary>
            /// 每个msg必外加的字段，自动生成代码时会先读取这个字段
            /// </summary>
            public XLua.LuaTable extend;

            public MsgCancelCollectStatue()
            {
                this.MsgId = 3608559758;
            }
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint id;
            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                this.extend = null;
                int fieldNumber;
                while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            this.id = reader.ReadUInt32();
                            break;
                        default:
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = global::LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                            }
                            global::LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, fieldNumber);
                            break;
                    }
                }

            }

            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                if (this.id != default(uint))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(this.id, writer);
                }
            }
        }

        /// <summary>
        /// Carries code at field 1 and id at field 2, both uint; a code of 0 is left off the wire,
        /// and the receiver keeps whatever the instance held, which is 0 for a new instance.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRespCollectStatue")]
        public class MsgRespCollectStatue : global::ProtoBuf.Net.Msg
        {
            /// <summary>
            /// 每个msg必外加的字段，自动生成代码时会先读取这个字段
            /// </summary>
            public XLua.LuaTable extend;

            public MsgRespCollectStatue()
            {
                this.MsgId = 610599525;
            }
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint code;

            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint id;
            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                this.extend = null;
                int fieldNumber;
                while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            this.code = reader.ReadUInt32();
                            break;
                        case 2:
                            this.id = reader.ReadUInt32();
                            break;
                        default:
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = global::LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                            }
                            global::LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, fieldNumber);
                            break;
                    }
                }

            }

            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                if (this.code != default(uint))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(this.code, writer);
                }
                if (this.id != default(uint))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(this.id, writer);
                }
            }
        }

        /// <summary>
        /// Wraps one InterServiceBossBaseInfo at field 1, encoded as a nested length-delimited
        /// message.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgInterServiceBossChange")]
        public class MsgInterServiceBossChange : global::ProtoBuf.Net.Msg
        {
            /// <summary>
            /// 每个msg必外加的字段，自动生成代码时会先读取这个字段
            /// </summary>
            public XLua.LuaTable extend;

            public MsgInterServiceBossChange()
            {
                this.MsgId = 2407483045;
            }
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"boss", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(string))]
            public InterServiceBossBaseInfo boss;
            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                this.extend = null;
                int fieldNumber;
                while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // An existing boss is reused, so a repeated field 1, or a Read on an
                            // instance that already holds a boss, reads into the same object and
                            // overwrites only the fields present in the input.
                            if (boss == null)
                                boss = new InterServiceBossBaseInfo();
                            boss.Read(reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            break;
                        default:
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = global::LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                            }
                            global::LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, fieldNumber);
                            break;
                    }
                }

            }

            /// <summary>
            /// A null boss writes nothing. A non-null boss always produces a field-1 header and
            /// sub-item, whatever its own Write emits, so the receiving Read always ends up with a
            /// non-null boss.
            /// </summary>
            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                if (boss != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(boss, writer);
                    boss.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }

        /// <summary>
        /// Empty request: Read and Write do nothing, and only MsgId identifies it.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestInterBossGroup")]
        public class MsgRequestInterBossGroup : global::ProtoBuf.Net.Msg
        {
            /// <summary>
            /// 每个msg必外加的字段，自动生成代码时会先读取这个字段
            /// </summary>
            public XLua.LuaTable extend;

            public MsgRequestInterBossGroup()
            {
                this.MsgId = 2688673682;
            }
            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
            }

            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                // not required, we have nothing to write
            }
        }

        /// <summary>
        /// One element of MsgResponseInterBossGroup.group_list, with floor and group as int fields
        /// 1 and 2.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InterBossGroup")]
        public class InterBossGroup : global::ProtoBuf.Net.Msg
        {
            /// <summary>
            /// 每个msg必外加的字段，自动生成代码时会先读取这个字段
            /// </summary>
            public XLua.LuaTable extend;

            public InterBossGroup()
            {
                this.MsgId = 2786468338;
            }
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"floor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int floor;

            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"group", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int group;
            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                this.extend = null;
                int fieldNumber;
                while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            this.floor = reader.ReadInt32();
                            break;
                        case 2:
                            this.group = reader.ReadInt32();
                            break;
                        default:
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = global::LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                            }
                            global::LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, fieldNumber);
                            break;
                    }
                }

            }

            /// <summary>
            /// A floor of 0 with group 3 writes only field 2; on the receiving side floor keeps its
            /// current value, which is 0 for a newly created element.
            /// </summary>
            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                if (this.floor != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.floor, writer);
                }
                if (this.group != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.group, writer);
                }
            }
        }

        /// <summary>
        /// Repeated InterBossGroup entries at field 1, read and written with the same run-and-clear
        /// and one-record-per-element scheme as MsgRespStatueInfo.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseInterBossGroup")]
        public class MsgResponseInterBossGroup : global::ProtoBuf.Net.Msg
        {
            /// <summary>
            /// 每个msg必外加的字段，自动生成代码时会先读取这个字段
            /// </summary>
            public XLua.LuaTable extend;

            public MsgResponseInterBossGroup()
            {
                this.MsgId = 1896269980;
            }
            [global::ProtoBuf.ProtoMember(1, Name = @"group_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public System.Collections.Generic.List<InterBossGroup> group_list = new global::System.Collections.Generic.List<InterBossGroup>();
            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                this.extend = null;
                int fieldNumber;
                while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            {
                                // blockfieldnumber is 1 here; TryReadFieldHeader advances only
                                // when the next header is also field 1, and leaves any other
                                // header for the outer loop.
                                var blockfieldnumber = reader.FieldNumber;
                                // Because the list is cleared at the start of each run, only the
                                // last contiguous run of field 1 survives in group_list.
                                group_list.Clear();
                                do
                                {
                                    var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                    var msg = new InterBossGroup();
                                    msg.Read(reader);
                                    group_list.Add(msg);
                                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                } while (reader.TryReadFieldHeader(blockfieldnumber));
                            }
                            break;
                        default:
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = global::LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                            }
                            global::LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, fieldNumber);
                            break;
                    }
                }

            }

            /// <summary>
            /// Entries are written in list order, so a Read of this output rebuilds group_list in
            /// the same order.
            /// </summary>
            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                if (group_list != null)
                {
                    var list = group_list;
                    foreach (var msg in list)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        var token = global::ProtoBuf.ProtoWriter.StartSubItem(msg, writer);
                        msg.Write(writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }

    }
}

#pragma warning restore 1591
