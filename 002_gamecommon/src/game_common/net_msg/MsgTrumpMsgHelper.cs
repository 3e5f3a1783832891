/*
 * Registers nine message ids with MsgFactory, then hand-writes protobuf-net Read and Write methods
 * for the trump messages. Each Read that has fields assigns known field numbers to int fields,
 * sends other numbers to a Lua table in extend that is made on first need, and resets only extend
 * at the start. Write mirrors Read but skips zero values, so zero and absent mean the same thing.
 * MsgRespTrumpInfo is the one composite message: it carries a repeated list of ChangerStruct, each
 * written as its own length-delimited sub-message and read back through ChangerStruct.Read.
 */
using ProtoBuf;
using System.ComponentModel;
using System;
using System.Collections.Generic;
using XLua;
namespace game_common.net_msg
{
    public class TrumpMsg_register
    {
        /// <summary>
        /// For each type defined below, the number passed here matches the MsgId its constructor
        /// sets.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<ChangerStruct>((uint)3897990302);
            MsgFactory.RegCreator<MsgReqTrumpInfo>((uint)1006687698);
            MsgFactory.RegCreator<MsgRespTrumpInfo>((uint)661040223);
            MsgFactory.RegCreator<MsgTrumpAddExp>((uint)3720033580);
            MsgFactory.RegCreator<MsgTrumpChangerUp>((uint)861268623);
            MsgFactory.RegCreator<MsgTrumpRespChanger>((uint)4101165497);
            MsgFactory.RegCreator<MsgUsingTrumpId>((uint)1516952618);
            MsgFactory.RegCreator<MsgRespUsingTrumpId>((uint)3595129444);
            MsgFactory.RegCreator<MsgChangeTrumpState>((uint)4021012272);
        }

    }

    /// <summary>
    /// A type and star pair, used both as a message of its own and as the element type of
    /// MsgRespTrumpInfo.changer, where its Read runs inside a sub-item bounded by the caller.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChangerStruct")]
    public class ChangerStruct : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type;
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired = false, Name = @"star", DataFormat = DataFormat.TwosComplement)]
        public int star;

        public ChangerStruct() { MsgId = 3897990302; }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Reset so that extra fields from an earlier read are dropped; type and star are not
            // reset, so a field missing from the stream keeps its previous value. MsgRespTrumpInfo
            // avoids this by reading each element into a fresh instance.
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        type = reader.ReadInt32();
                        continue;
                    case 2:
                        star = reader.ReadInt32();
                        continue;
                    default:
                        // Unknown field numbers are stored in a Lua table tagged with MsgId,
                        // created on the first such field and reused for the rest.
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        {
                            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                        }
                        continue;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Type 0 with star 4 writes only field 2; a reader on a new instance then leaves type
            // at 0.
            if (type != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            }
            if (star != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(star, writer);
            }
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgReqTrumpInfo")]
    public class MsgReqTrumpInfo : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        /// <summary>
        /// No fields, so Read and Write are empty and the message body is empty.
        /// </summary>
        public MsgReqTrumpInfo() { MsgId = 1006687698; }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRespTrumpInfo")]
    public class MsgRespTrumpInfo : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = @"lv", DataFormat = DataFormat.TwosComplement)]
        public int lv;
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired = false, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
        public int exp;
        [DefaultValue(0)]
        [ProtoMember(3, IsRequired = false, Name = @"trump_id", DataFormat = DataFormat.TwosComplement)]
        public int trump_id;
        [DefaultValue(0)]
        [ProtoMember(4, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        public int state;
        /// <summary>
        /// Starts as an empty list so Write's null check normally passes; an empty list writes
        /// nothing for field 6.
        /// </summary>
        [ProtoMember(6, Name = @"changer", DataFormat = DataFormat.Default)]
        public List<ChangerStruct> changer = new List<ChangerStruct>();

        public MsgRespTrumpInfo() { MsgId = 661040223; }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                int num2;
                global::ProtoBuf.SubItemToken token;
                ChangerStruct item;
                switch (num)
                {
                    case 1:
                        lv = reader.ReadInt32();
                        continue;
                    case 2:
                        exp = reader.ReadInt32();
                        continue;
                    case 3:
                        trump_id = reader.ReadInt32();
                        continue;
                    // Here state is field 4, whereas TrumpData reads state from field 7.
                    case 4:
                        state = reader.ReadInt32();
                        continue;
                    case 6:
                        // The field number is kept so the loop below keeps reading only while the
                        // next header repeats it.
                        num2 = reader.FieldNumber;
                        // The list is emptied when a field-6 header is met, before any items are
                        // read.
                        changer.Clear();
                        // Trace for two items: the outer loop reads header 6, this loop reads the
                        // first item, TryReadFieldHeader(6) matches the next header and the second
                        // item is read, then it returns false at a different header or at the end,
                        // and control goes back to the outer loop.
                        do
                        {
                            // Each element sits in its own length-delimited sub-item; StartSubItem
                            // limits ChangerStruct.Read to those bytes, so its loop stops at the
                            // element's end rather than the message's.
                            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // A new instance per element, so no values carry over from one element
                            // to the next.
                            item = new ChangerStruct();
                            item.Read(reader);
                            changer.Add(item);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        while (reader.TryReadFieldHeader(num2));
                        continue;
                    default:
                        // Other field numbers go to the Lua table, as in the other messages.
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        {
                            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                        }
                        continue;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (lv != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(lv, writer);
            }
            if (exp != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(exp, writer);
            }
            if (trump_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(trump_id, writer);
            }
            // State is checked on its own, so a state of 0 is simply omitted even when lv, exp or
            // trump_id are written.
            if (state != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(state, writer);
            }
            if (changer != null)
            {
                // One field-6 header per element rather than a packed block, which is the layout
                // the do/while in Read expects.
                foreach (var i in changer)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem wrap the element so that a length prefix
                    // surrounds ChangerStruct.Write's output.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(i, writer);
                    i.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgTrumpAddExp")]
    public class MsgTrumpAddExp : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
        public int item_id;
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
        public int num;

        public MsgTrumpAddExp() { MsgId = 3720033580; }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            // This local named num hides the num field inside Read, which is why field 2 is
            // assigned through this.num.
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        item_id = reader.ReadInt32();
                        continue;
                    case 2:
                        this.num = reader.ReadInt32();
                        continue;
                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        {
                            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                        }
                        continue;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (item_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(item_id, writer);
            }
            // Here num is the field, because Write declares no local with that name.
            if (num != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            }
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgTrumpChangerUp")]
    public class MsgTrumpChangerUp : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        /// <summary>
        /// A single int in this message, not the list or map that carries the name changer in other
        /// messages.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = @"changer", DataFormat = DataFormat.TwosComplement)]
        public int changer;
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type;

        public MsgTrumpChangerUp() { MsgId = 861268623; }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Only extend is reset; changer and type keep old values when their fields are absent.
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        changer = reader.ReadInt32();
                        continue;
                    case 2:
                        type = reader.ReadInt32();
                        continue;
                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        {
                            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                        }
                        continue;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (changer != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(changer, writer);
            }
            if (type != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            }
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgTrumpRespChanger")]
    public class MsgTrumpRespChanger : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        /// <summary>
        /// Same two-int layout as the request above, but field 2 is star instead of type.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = @"changer", DataFormat = DataFormat.TwosComplement)]
        public int changer;
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired = false, Name = @"star", DataFormat = DataFormat.TwosComplement)]
        public int star;

        public MsgTrumpRespChanger() { MsgId = 4101165497; }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // As in the other messages, numeric fields are not cleared, so reading into a reused
            // instance keeps values for any missing fields.
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        changer = reader.ReadInt32();
                        continue;
                    case 2:
                        star = reader.ReadInt32();
                        continue;
                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        {
                            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                        }
                        continue;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // A zero changer or star is left out; a reader on a fresh instance sees 0 for it.
            if (changer != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(changer, writer);
            }
            if (star != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(star, writer);
            }
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgUsingTrumpId")]
    public class MsgUsingTrumpId : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = @"trump_id", DataFormat = DataFormat.TwosComplement)]
        public int trump_id;
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public int level;
        [DefaultValue(0)]
        [ProtoMember(3, IsRequired = false, Name = @"changer", DataFormat = DataFormat.TwosComplement)]
        public int changer;
        [DefaultValue(0)]
        [ProtoMember(4, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type;

        public MsgUsingTrumpId() { MsgId = 1516952618; }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Field numbers 1 to 4 map to trump_id, level, changer and type; any other number goes
            // to extend.
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        trump_id = reader.ReadInt32();
                        continue;
                    case 2:
                        level = reader.ReadInt32();
                        continue;
                    case 3:
                        changer = reader.ReadInt32();
                        continue;
                    case 4:
                        type = reader.ReadInt32();
                        continue;
                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        {
                            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                        }
                        continue;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Four independent checks; a message whose four fields are all zero writes an empty
            // body.
            if (trump_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(trump_id, writer);
            }
            if (level != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(level, writer);
            }
            if (changer != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(changer, writer);
            }
            if (type != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            }
        }
    }

}
