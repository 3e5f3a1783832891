/*
 * Declares three network message types that decode and encode themselves field by field with
 * protobuf-net's ProtoReader and ProtoWriter, with compiler warning 1591 (missing XML comment on
 * public members) switched off for the file. Each Read walks field headers until the reader
 * returns zero. It stores the fields it knows by number and hands any other field to
 * LuaProtoUtility, which collects them in a Lua table kept in extend. Each Write emits only fields
 * whose value differs from the type default, so a zero int or an empty string puts no bytes on the
 * wire. The constructor fixes MsgId, which Read passes to the Lua helpers.
 */
#pragma warning disable 1591

namespace game_common.net_msg
{
    /// <summary>
    /// Carries a single int, lock_move, as field 1, and fixes its MsgId in the constructor so the
    /// Lua helpers can tell which message an extra field came from.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgShowLockFurnitureMoveResponse")]
    public class MsgShowLockFurnitureMoveResponse : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Fills the object from the stream. Nothing here resets the known fields, so a field
        /// absent from the stream keeps whatever value the object held before this call.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Cleared first so that fields left over from an earlier decode on the same object do
            // not carry into this one.
            extend = null;
            int fieldNumber;
            // ReadFieldHeader yields the next field number, or zero once the message ends, which
            // stops the loop.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        this.lock_move = reader.ReadInt32();
                        break;
                    // Any field number other than 1 lands here. The Lua table is created only on
                    // the first such field, so a stream holding just known fields leaves extend
                    // null.
                    default:
                        {
                            XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                            // Every unknown field of one Read goes into the same table, together
                            // with this message's MsgId and the field's number.
                            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber);
                        }
                        break;
                }
        }

        /// <summary>
        /// Writes field 1 only when it is nonzero. With lock_move = 0 the body is empty, and a
        /// reader then sets nothing for field 1.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // write field 1
            if (this.lock_move != default(int))
            {
                // Field 1 with the Variant wire type gives the header byte 0x08. A lock_move of 5
                // then adds the single byte 0x05, while a negative int32 is sign-extended and
                // takes ten bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.lock_move, writer);
            }
        }

        /// <summary>
        /// Holds the fields this class has no member for; set back to null at the start of each
        /// Read.
        /// </summary>
        public XLua.LuaTable extend;

        public MsgShowLockFurnitureMoveResponse() { MsgId = 885910823; }
        /// <summary>
        /// TwosComplement is the plain varint form that WriteInt32 produces in Write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"lock_move", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int lock_move;
    }

    /// <summary>
    /// Same shape as the class above, with its single int named type in field 1 and a MsgId of its
    /// own.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgLockFurnitureMoveRequest")]
    public class MsgLockFurnitureMoveRequest : global::ProtoBuf.Net.Msg
    {
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        this.type = reader.ReadInt32();
                        break;
                    default:
                        {
                            XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber);
                        }
                        break;
                }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // write field 1
            if (this.type != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.type, writer);
            }
        }

        public XLua.LuaTable extend;

        public MsgLockFurnitureMoveRequest() { MsgId = 2186543823; }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int type;
    }

    /// <summary>
    /// Has no fields. Read and Write do nothing, and extend is never assigned in this class.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgGetPropertyRequest")]
    public class MsgGetPropertyRequest : global::ProtoBuf.Net.Msg
    {
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }

        public XLua.LuaTable extend;

        public MsgGetPropertyRequest() { MsgId = 1673328225; }
    }

    /// <summary>
    /// Five fields: four ints in fields 1 to 4 and a string in field 5, all decoded by the same
    /// loop with the Lua fallback for other numbers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgGetPropertyResponse")]
    public class MsgGetPropertyResponse : global::ProtoBuf.Net.Msg
    {
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        this.house_master_id = reader.ReadInt32();
                        break;
                    case 2:
                        this.yard_master_id = reader.ReadInt32();
                        break;
                    case 3:
                        this.house_property = reader.ReadInt32();
                        break;
                    case 4:
                        this.yard_property = reader.ReadInt32();
                        break;
                    case 5:
                        // ReadString reads a length-prefixed UTF-8 value for field 5.
                        this.mate_name = reader.ReadString();
                        break;
                    default:
                        {
                            XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber);
                        }
                        break;
                }
        }

        /// <summary>
        /// Each field is checked on its own. For example, house_master_id = 7 with every other
        /// field zero or empty writes only the two bytes 0x08 0x07.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // write field 1
            if (this.house_master_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.house_master_id, writer);
            }
            // write field 2
            if (this.yard_master_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.yard_master_id, writer);
            }
            // write field 3
            if (this.house_property != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.house_property, writer);
            }
            // write field 4
            if (this.yard_property != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.yard_property, writer);
            }
            // write field 5
            if (this.mate_name != "")
            {
                // The String wire type is the length-delimited form: header byte 0x2A for field 5,
                // then the byte length, then the text.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.mate_name, writer);
            }
        }

        public XLua.LuaTable extend;

        public MsgGetPropertyResponse() { MsgId = 1680277401; }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"house_master_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int house_master_id;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"yard_master_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int yard_master_id;
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"house_property", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int house_property;
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"yard_property", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int yard_property;
        
        /// <summary>
        /// Starts as the empty string, which is also the value Write treats as absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"mate_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mate_name = "";
    }
}

#pragma warning restore 1591
