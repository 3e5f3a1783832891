/*
 * Defines the protobuf messages for a house feature. There are request and response pairs for
 * showing placed furniture, placing or updating, taking down one or all pieces, removing, moving
 * items into and out of a depot, and arranging the depot, plus a FurnitureInfo item nested in the
 * show response. Each class sets its own MsgId in the constructor and reads and writes itself
 * through protobuf-net's ProtoReader and ProtoWriter. Read methods loop over field headers, fill
 * the fields they know, and pass every other field number to LuaProtoUtility, which stores it in a
 * lazily built Lua table in extend. Write methods emit only known fields whose value differs from
 * the type's default, so zeros and empty lists produce no bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;
using game_common;
using game_common.net_msg;

namespace game_common.net_msg
{
    //////////////////////// ==================== 房屋家访 ====================
    /// <summary>
    /// 打开家访
    /// </summary>
    [System.Serializable, global::ProtoBuf.ProtoContract(Name = "MsgShowHouseFurnitureRequest")]
    public class MsgShowHouseFurnitureRequest : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds fields whose numbers this class does not map; it stays null unless Read meets such
        /// a field, and Write never emits what it holds.
        /// </summary>
        public LuaTable extend;
        public MsgShowHouseFurnitureRequest()
        {
            // The id is fixed per message type and is passed to LuaProtoUtility with every unknown
            // field, so the Lua side can tell which message the extras belong to.
            this.MsgId = 2203719108u;
        }

        /// <summary>
        /// Reads fields in any order until ReadFieldHeader returns zero or less, which marks the
        /// end of the stream or of an enclosing sub-message; if field 1 appears twice, the later
        /// value overwrites the earlier one.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Reset first so that extras from an earlier Read of the same instance do not carry
            // over; opt_type is not reset and keeps its old value when field 1 is absent from the
            // input.
            this.extend = null;
            for (; ;)
            {
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            // Field 1 is a varint int32; ReadInt32 already returns int, so the
                            // cast has no effect.
                            this.opt_type = ((global::System.Int32)reader.ReadInt32());
                            break;
                        }
                    default:
                        {
                            // Any unmapped field number lands here. The Lua environment is looked
                            // up only at this point, so messages without extras never touch it,
                            // but a message with extras needs LuaManager.Instance ready.
                            XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                            {
                                // Built on the first unknown field only; later unknown fields in
                                // the same Read add to this same table.
                                this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                            }
                            // ReadFieldItem has to consume the field's payload, because the loop's
                            // next ReadFieldHeader expects the reader to sit at the following
                            // header.
                            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, fieldNumber);
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Skips opt_type when it is 0, so a default request serializes to zero bytes and reads
        /// back as 0 from the field default.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.opt_type != default(global::System.Int32))
            {
                // The header for field 1 as a varint is the single byte (1<<3)|0 = 8; with
                // opt_type 2 the whole message is the two bytes 08 02.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)this.opt_type, writer);
            }
        }
        /// <summary>
        /// The number and name here must stay in step with the case label in Read and the header
        /// written in Write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"opt_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.Int32))]
        public int opt_type;
    }

    /// <summary>
    /// One entry of the show response's list, carried as a length-delimited sub-message; its Read
    /// stops at the end of that sub-message, not at the end of the whole stream.
    /// </summary>
    [ProtoContract(Name = "FurnitureInfo")]
    [global::System.Serializable]
    public class FurnitureInfo : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public FurnitureInfo()
        {
            this.MsgId = 3163935685u;
        }

        /// <summary>
        /// Called by MsgShowHouseFurnitureResponse between StartSubItem and EndSubItem. There,
        /// ReadFieldHeader returns zero at the end of the item's bytes, which ends this loop before
        /// the next item starts.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            for (; ;)
            {
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                switch (fieldNumber)
                {
                    case 1:
                        // ReadUInt32 decodes the varint as unsigned, so an id such as 3000000000
                        // round-trips without turning negative.
                        this.furniture_id = reader.ReadUInt32();
                        break;
                    case 2:
                        // config_id is signed; a negative value arrives as a ten-byte varint,
                        // because protobuf sign-extends negative int32 values.
                        this.config_id = reader.ReadInt32();
                        break;
                    default:
                        // Unknown fields inside an item go into this item's own extend table, not
                        // into the parent response's table.
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // An item with furniture_id 0 and config_id 0 writes no fields at all, yet the parent
            // still writes it as an empty sub-message, so the list keeps its length on the wire.
            if (this.furniture_id != default(global::System.UInt32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                // Example: furniture_id 300 is written as header byte 08 followed by the varint
                // bytes AC 02.
                ProtoBuf.ProtoWriter.WriteUInt32(this.furniture_id, writer);
            }
            if (this.config_id != default(global::System.Int32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)this.config_id, writer);
            }
        }
        /// <summary>
        /// Field 1 is an unsigned varint on the wire, matched by ReadUInt32 in Read and WriteUInt32
        /// in Write.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(global::System.Int64)), ProtoMember(1, IsRequired = false, Name = @"furniture_id", DataFormat = DataFormat.TwosComplement)]
        public uint furniture_id;
        /// <summary>
        /// Field 2 is a signed varint, matched by ReadInt32 and WriteInt32.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(global::System.Int32)), ProtoMember(2, IsRequired = false, Name = @"config_id", DataFormat = DataFormat.TwosComplement)]
        public int config_id;
    }

    [ProtoContract(Name = "MsgShowHouseFurnitureResponse")]
    [global::System.Serializable]
    public class MsgShowHouseFurnitureResponse : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgShowHouseFurnitureResponse()
        {
            this.MsgId = 3262795293u;
        }

        /// <summary>
        /// Field 1 is a single int. Field 2 may repeat and builds the furniture list, with entries
        /// kept in wire order. Anything else goes to extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            for (; ;)
            {
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                switch (fieldNumber)
                {
                    case 1:
                        // result is kept as the raw int; this file gives its values no meaning.
                        this.result = ((global::System.Int32)reader.ReadInt32());
                        break;
                    case 2:
                        {
                            // Saves the current field number (2) so that TryReadFieldHeader below
                            // consumes the next header only if it is field 2 as well.
                            int num = reader.FieldNumber;
                            // Emptied each time a run of field 2 begins, which drops any items the
                            // list held from earlier use of this instance.
                            this.furniture_info_list.Clear();
                            global::ProtoBuf.SubItemToken token;
                            // The first item's header was already read by the outer loop. The
                            // do-while reads that item and then keeps going while the next header
                            // is field 2; three items in a row are read in one pass, and a
                            // different field ends the run and returns to the outer loop
                            // unconsumed.
                            do
                            {
                                // StartSubItem reads the length prefix and limits the reader to
                                // the item's bytes until EndSubItem is called.
                                token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // A new FurnitureInfo for each entry, so items never share fields
                                // or extend tables.
                                FurnitureInfo newmsg = new FurnitureInfo();
                                newmsg.Read(reader);
                                this.furniture_info_list.Add(newmsg);
                                // EndSubItem must follow the nested Read; it restores the outer
                                // limit before the next header is read.
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            } while (reader.TryReadFieldHeader(num));
                        }
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
        /// <summary>
        /// Writes result and then every list item; the order of items in the list is the order on
        /// the wire.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.result != default(global::System.Int32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)this.result, writer);
            }
            // The field initializer makes the list non-null, and this check also covers code that
            // sets it to null, which writes nothing for field 2.
            if (this.furniture_info_list != null)
            {
                global::System.Collections.Generic.List<game_common.net_msg.FurnitureInfo> list = this.furniture_info_list;
                foreach (FurnitureInfo procmsg in list)
                {
                    // Each item gets its own header with the length-delimited wire type, byte
                    // (2<<3)|2 = 18, so a two-item list writes field 2 twice.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    // The length prefix is settled by EndSubItem after the item's bytes are
                    // written, so these two calls must bracket procmsg.Write.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(procmsg, writer);
                    procmsg.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.Int32))]
        public int result;
        /// <summary>
        /// An empty list writes nothing and reads back as the empty list from the initializer, so
        /// empty and absent look the same to the receiver.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"furniture_info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<FurnitureInfo> furniture_info_list = new List<FurnitureInfo>();
    }

    /// <summary>
    /// 放置/更新家具
    /// </summary>
    [System.Serializable, global::ProtoBuf.ProtoContract(Name = "MsgPutFurnitureRequest")]
    public class MsgPutFurnitureRequest : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgPutFurnitureRequest()
        {
            this.MsgId = 1907207866u;
        }

        /// <summary>
        /// Maps field numbers 1 to 7 to typed fields; the same numbers appear as headers in Write,
        /// and any other number goes to extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            for (; ;)
            {
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            this.opt_type = ((global::System.Int32)reader.ReadInt32());
                            break;
                        }
                    case 2:
                        // furniture_id and owner_id are both unsigned varints, read with
                        // ReadUInt32.
                        this.furniture_id = reader.ReadUInt32();
                        break;
                    case 3:
                        this.owner_id = reader.ReadUInt32();
                        break;
                    case 4:
                        {
                            // Positions are 32-bit floats read with ReadSingle, matching the
                            // Fixed32 headers that Write emits for fields 4 to 6.
                            this.posx = ((global::System.Single)reader.ReadSingle());
                            break;
                        }
                    case 5:
                        {
                            this.posy = ((global::System.Single)reader.ReadSingle());
                            break;
                        }
                    case 6:
                        {
                            this.posz = ((global::System.Single)reader.ReadSingle());
                            break;
                        }
                    case 7:
                        {
                            // angle is a whole int, so a rotation like 45.5 cannot be carried in
                            // this field.
                            this.angle = ((global::System.Int32)reader.ReadInt32());
                            break;
                        }
                    default:
                        // Any unmapped field goes to the lazily created extend table, the same as
                        // in the other messages.
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
        /// <summary>
        /// Each field is tested on its own. A piece placed at the origin with angle 0 sends only
        /// opt_type, furniture_id and owner_id, and the reader sees 0 for the rest.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.opt_type != default(global::System.Int32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)this.opt_type, writer);
            }
            if (this.furniture_id != default(global::System.UInt32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.furniture_id, writer);
            }
            if (this.owner_id != default(global::System.UInt32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.owner_id, writer);
            }
            // Comparing with 0.0f also treats -0.0f as equal, so negative zero is not written and
            // reads back as +0.0f; NaN compares unequal and is written.
            if (this.posx != default(global::System.Single))
            {
                // The header for field 4 with Fixed32 is (4<<3)|5 = 37, followed by the float's
                // four little-endian bytes, five bytes in all.
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle((float)this.posx, writer);
            }
            if (this.posy != default(global::System.Single))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle((float)this.posy, writer);
            }
            if (this.posz != default(global::System.Single))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle((float)this.posz, writer);
            }
            if (this.angle != default(global::System.Int32))
            {
                // A negative angle such as -90 takes a ten-byte varint after the header, because
                // protobuf sign-extends negative int32 values.
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)this.angle, writer);
            }
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"opt_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.Int32))]
        public int opt_type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"furniture_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.Int64))]
        public uint furniture_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"owner_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.Int64))]
        public uint owner_id;
        /// <summary>
        /// FixedSize here corresponds to the Fixed32 wire type used for posx, posy and posz in Read
        /// and Write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"posx", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(global::System.Single))]
        public float posx;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"posy", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(global::System.Single))]
        public float posy;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"posz", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(global::System.Single))]
        public float posz;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"angle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.Int32))]
        public int angle;
    }

    [ProtoContract(Name = "MsgPutFurnitureResponse")]
    [global::System.Serializable]
    public class MsgPutFurnitureResponse : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgPutFurnitureResponse()
        {
            this.MsgId = 1966466461u;
        }

        /// <summary>
        /// Only field 1 is typed; any other field found in the input is stored in extend as a Lua
        /// table.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            for (; ;)
            {
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            this.result = ((global::System.Int32)reader.ReadInt32());
                            break;
                        }
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A result of 0 is omitted, so such a response serializes to an empty message and
            // reads back as 0 from the field default.
            if (this.result != default(global::System.Int32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)this.result, writer);
            }
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.Int32))]
        public int result;
    }

    /// <summary>
    /// 取下家具
    /// </summary>
    [System.Serializable, global::ProtoBuf.ProtoContract(Name = "MsgTakeFurnitureRequest")]
    public class MsgTakeFurnitureRequest : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgTakeFurnitureRequest()
        {
            this.MsgId = 1020561989u;
        }

        /// <summary>
        /// Reads opt_type and furniture_id in whatever order they arrive; unknown numbers go to
        /// extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            for (; ;)
            {
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            this.opt_type = ((global::System.Int32)reader.ReadInt32());
                            break;
                        }
                    case 2:
                        this.furniture_id = reader.ReadUInt32();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
        /// <summary>
        /// The two fields are written independently; with opt_type 1 and furniture_id 7 the bytes
        /// are 08 01 10 07, since field 2's varint header is (2&lt;&lt;3)|0 = 16.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.opt_type != default(global::System.Int32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)this.opt_type, writer);
            }
            if (this.furniture_id != default(global::System.UInt32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.furniture_id, writer);
            }
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"opt_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.Int32))]
        public int opt_type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"furniture_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.Int64))]
        public uint furniture_id;
    }

    [ProtoContract(Name = "MsgTakeFurnitureResponse")]
    [global::System.Serializable]
    public class MsgTakeFurnitureResponse : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgTakeFurnitureResponse()
        {
            this.MsgId = 1484419892u;
        }

        /// <summary>
        /// Same single-field layout as the other responses: field 1 is result, and the rest goes to
        /// extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            for (; ;)
            {
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            this.result = ((global::System.Int32)reader.ReadInt32());
                            break;
                        }
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
        /// <summary>
        /// Writes nothing when result is 0.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.result != default(global::System.Int32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)this.result, writer);
            }
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.Int32))]
        public int result;
    }

    /// <summary>
    /// 一键取下所有家具
    /// </summary>
    [System.Serializable, global::ProtoBuf.ProtoContract(Name = "MsgTakeAllFurnitureRequest")]
    public class MsgTakeAllFurnitureRequest : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgTakeAllFurnitureRequest()
        {
            this.MsgId = 2545754623u;
        }

        /// <summary>
        /// The only typed field is opt_type; no furniture id is carried, and any extra field goes
        /// to extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            for (; ;)
            {
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            this.opt_type = ((global::System.Int32)reader.ReadInt32());
                            break;
                        }
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
        /// <summary>
        /// With opt_type 0 the request body is empty on the wire.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.opt_type != default(global::System.Int32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)this.opt_type, writer);
            }
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"opt_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.Int32))]
        public int opt_type;
    }

    [ProtoContract(Name = "MsgTakeAllFurnitureResponse")]
    [global::System.Serializable]
    public class MsgTakeAllFurnitureResponse : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgTakeAllFurnitureResponse()
        {
            this.MsgId = 1936015373u;
        }

        /// <summary>
        /// Field 1 is result; any other field is stored in extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            for (; ;)
            {
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            this.result = ((global::System.Int32)reader.ReadInt32());
                            break;
                        }
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.result != default(global::System.Int32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)this.result, writer);
            }
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.Int32))]
        public int result;
    }

    /// <summary>
    /// 移除家具
    /// </summary>
    [System.Serializable, global::ProtoBuf.ProtoContract(Name = "MsgRemoveFurnitureRequest")]
    public class MsgRemoveFurnitureRequest : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgRemoveFurnitureRequest()
        {
            this.MsgId = 1672731924u;
        }

        /// <summary>
        /// Reads opt_type from field 1 and furniture_id from field 2 as an unsigned varint.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            for (; ;)
            {
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            this.opt_type = ((global::System.Int32)reader.ReadInt32());
                            break;
                        }
                    case 2:
                        this.furniture_id = reader.ReadUInt32();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
        /// <summary>
        /// A furniture_id of 0 is left out, so the receiver cannot tell id 0 from a missing id.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.opt_type != default(global::System.Int32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)this.opt_type, writer);
            }
            if (this.furniture_id != default(global::System.UInt32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.furniture_id, writer);
            }
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"opt_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.Int32))]
        public int opt_type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"furniture_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.Int64))]
        public uint furniture_id;
    }

    [ProtoContract(Name = "MsgRemoveFurnitureResponse")]
    [global::System.Serializable]
    public class MsgRemoveFurnitureResponse : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgRemoveFurnitureResponse()
        {
            this.MsgId = 1145664769u;
        }

        /// <summary>
        /// Field 1 is result; any other field is stored in extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            for (; ;)
            {
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            this.result = ((global::System.Int32)reader.ReadInt32());
                            break;
                        }
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
        /// <summary>
        /// Writes nothing when result is 0.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.result != default(global::System.Int32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)this.result, writer);
            }
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.Int32))]
        public int result;
    }

    /// <summary>
    /// 存家具到仓库
    /// </summary>
    [System.Serializable, global::ProtoBuf.ProtoContract(Name = "MsgSaveHouseDepRequest")]
    public class MsgSaveHouseDepRequest : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgSaveHouseDepRequest()
        {
            this.MsgId = 1569234353u;
        }

        /// <summary>
        /// from_pos and to_pos are signed varints; because Write leaves zeros out, a position of 0
        /// cannot be told apart from an absent field.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            for (; ;)
            {
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                switch (fieldNumber)
                {
                    case 1:
                        this.from_pos = reader.ReadInt32();
                        break;
                    case 2:
                        this.to_pos = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // With from_pos 3 and to_pos 0 only field 1 is sent, as the bytes 08 03.
            if (this.from_pos != default(global::System.Int32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)this.from_pos, writer);
            }
            if (this.to_pos != default(global::System.Int32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)this.to_pos, writer);
            }
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"from_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.Int32))]
        public int from_pos;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"to_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.Int32))]
        public int to_pos;
    }

    [ProtoContract(Name = "MsgSaveHouseDepResponse")]
    [global::System.Serializable]
    public class MsgSaveHouseDepResponse : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgSaveHouseDepResponse()
        {
            this.MsgId = 3804961062u;
        }

        /// <summary>
        /// Field 1 is result; any other field is stored in extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            for (; ;)
            {
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            this.result = ((global::System.Int32)reader.ReadInt32());
                            break;
                        }
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
        /// <summary>
        /// Writes nothing when result is 0.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.result != default(global::System.Int32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)this.result, writer);
            }
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.Int32))]
        public int result;
    }

    /// <summary>
    /// 取家具
    /// </summary>
    [System.Serializable, global::ProtoBuf.ProtoContract(Name = "MsgTakeHouseDepRequest")]
    public class MsgTakeHouseDepRequest : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgTakeHouseDepRequest()
        {
            this.MsgId = 307834005u;
        }

        /// <summary>
        /// Same layout as the save request: field 1 is from_pos and field 2 is to_pos, with unknown
        /// numbers going to extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            for (; ;)
            {
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                switch (fieldNumber)
                {
                    case 1:
                        this.from_pos = reader.ReadInt32();
                        break;
                    case 2:
                        this.to_pos = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
        /// <summary>
        /// With from_pos 0 and to_pos 5 only field 2 is sent, as the bytes 10 05.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.from_pos != default(global::System.Int32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)this.from_pos, writer);
            }
            if (this.to_pos != default(global::System.Int32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)this.to_pos, writer);
            }
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"from_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.Int32))]
        public int from_pos;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"to_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.Int32))]
        public int to_pos;
    }

    [ProtoContract(Name = "MsgTakeHouseDepResponse")]
    [global::System.Serializable]
    public class MsgTakeHouseDepResponse : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgTakeHouseDepResponse()
        {
            this.MsgId = 3733400646u;
        }

        /// <summary>
        /// Field 1 is result; any other field is stored in extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            for (; ;)
            {
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            this.result = ((global::System.Int32)reader.ReadInt32());
                            break;
                        }
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
        /// <summary>
        /// Writes nothing when result is 0.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.result != default(global::System.Int32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)this.result, writer);
            }
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.Int32))]
        public int result;
    }

    /// <summary>
    /// 仓库一键整理
    /// </summary>
    [System.Serializable, global::ProtoBuf.ProtoContract(Name = "MsgArrangeHouseDepRequest")]
    public class MsgArrangeHouseDepRequest : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Declared like the other messages, but this class's Read never assigns it, so it stays
        /// null.
        /// </summary>
        public LuaTable extend;
        public MsgArrangeHouseDepRequest() { this.MsgId = 1251061659u; }

        /// <summary>
        /// The request carries no fields. Read returns without consuming anything and Write emits
        /// nothing, so the message body is always empty.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    [ProtoContract(Name = "MsgArrangeHouseDepResponse")]
    [global::System.Serializable]
    public class MsgArrangeHouseDepResponse : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgArrangeHouseDepResponse()
        {
            this.MsgId = 963103170u;
        }

        /// <summary>
        /// Field 1 is result; any other field is stored in extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            for (; ;)
            {
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            this.result = ((global::System.Int32)reader.ReadInt32());
                            break;
                        }
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
        /// <summary>
        /// Writes nothing when result is 0, giving an empty body.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.result != default(global::System.Int32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)this.result, writer);
            }
        }
        /// <summary>
        /// Field 1 as a varint int32, matched by the case label in Read and the header in Write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.Int32))]
        public int result;
    }
}
