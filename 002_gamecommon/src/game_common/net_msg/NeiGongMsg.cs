/*
 * Defines the TrainNeiGong and UpgradeNeiGong request and response messages, each hand-serializing
 * its int fields in protobuf format through Write and Read overrides on ProtoBuf.Net.Msg. Write
 * emits each field as a varint in ascending field-number order, and only when the value is
 * nonzero. Read clears extend, then reads headers until the data ends. It assigns the known field
 * numbers and passes any other field to LuaProtoUtility, which stores it in a Lua table created
 * with the message's MsgId. Read here does not reset the known fields, so a field absent from the
 * stream keeps whatever value the instance already held.
 */
using game_common.net_msg;
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace game_common.net_msg
{
    [System.Serializable, ProtoContract(Name = @"MsgRequestTrainNeiGong")]
    public class MsgRequestTrainNeiGong : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// The MsgId stamped here is the value passed to LuaProtoUtility whenever this message
        /// collects unknown fields.
        /// </summary>
        public MsgRequestTrainNeiGong() { this.MsgId = 3018979597; }

        /// <summary>
        /// The field number in this attribute repeats the one hard-coded in Write and Read;
        /// renumbering means changing all three places together.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nei_gong_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int nei_gong_id;

        public XLua.LuaTable extend;

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // An id of 0 is never written, so the receiver cannot tell 0 from a missing id; an id
            // of 12 encodes as key 0x08 followed by 0x0C.
            if (nei_gong_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(nei_gong_id, writer);
            }
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Only extend is cleared; nei_gong_id is not reset, so if field 1 is absent it keeps
            // the value from before Read, which is 0 only on a fresh instance.
            this.extend = null;
            int fieldNumber;
            // ReadFieldHeader returns 0 once the data is exhausted, which ends the loop; every
            // positive result is dispatched by its field number.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        nei_gong_id = reader.ReadInt32();
                        break;
                    default:
                        // Unknown fields are decoded into Lua rather than dropped, so the Lua side
                        // can see fields this class has no member for. The table is created on the
                        // first such field and reused for the rest, and Write never sends its
                        // contents back out.
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
    }

    [System.Serializable, ProtoContract(Name = @"MsgResponseTrainNeiGong")]
    public class MsgResponseTrainNeiGong : ProtoBuf.Net.Msg
    {
        public MsgResponseTrainNeiGong() { this.MsgId = 1116086614; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nei_gong_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int nei_gong_id;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;

        public XLua.LuaTable extend;

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Fields go out in order 1 then 2, each only if nonzero: nei_gong_id 3 with result 0
            // produces just 0x08 0x03, and a reader then leaves result at whatever it already
            // held.
            if (nei_gong_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(nei_gong_id, writer);
            }
            if (result != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(result, writer);
            }
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // As in the request, nei_gong_id and result are not reset before reading; only the
            // fields present in the stream are overwritten.
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        nei_gong_id = reader.ReadInt32();
                        break;
                    case 2:
                        result = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
    }

    [System.Serializable, ProtoContract(Name = @"MsgRequestUpgradeNeiGong")]
    public class MsgRequestUpgradeNeiGong : ProtoBuf.Net.Msg
    {
        public MsgRequestUpgradeNeiGong() { this.MsgId = 2110005576; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nei_gong_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int nei_gong_id;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type;

        public XLua.LuaTable extend;

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (nei_gong_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(nei_gong_id, writer);
            }
            // type is treated like the id: a zero type is omitted, so a type of 0 is
            // indistinguishable from no type on the wire.
            if (type != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(type, writer);
            }
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Fields 1 and 2 are assigned when present, and every other field number goes to
            // extend.
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        nei_gong_id = reader.ReadInt32();
                        break;
                    case 2:
                        type = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
    }

    [System.Serializable, ProtoContract(Name = @"MsgResponseUpgradeNeiGong")]
    public class MsgResponseUpgradeNeiGong : ProtoBuf.Net.Msg
    {
        public MsgResponseUpgradeNeiGong() { this.MsgId = 2894270022; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nei_gong_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int nei_gong_id;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"new_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int new_level;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"level_up_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int level_up_flag;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"world_level_add_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int world_level_add_exp;

        public XLua.LuaTable extend;

        /// <summary>
        /// Six optional varints written in field order, with any zero dropped; a response carrying
        /// only new_level = 4 is the two bytes 0x18 0x04, since field 3 with the varint wire type
        /// gives key (3 &lt;&lt; 3) | 0 = 0x18.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (nei_gong_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(nei_gong_id, writer);
            }
            if (result != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(result, writer);
            }
            if (new_level != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(new_level, writer);
            }
            if (level_up_flag != default(int))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(level_up_flag, writer);
            }
            if (type != default(int))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(type, writer);
            }
            // A negative value is still written, because only zero is skipped; as a TwosComplement
            // int32 it is sign-extended and takes ten varint bytes, so -1 costs eleven bytes
            // including the key.
            if (world_level_add_exp != default(int))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(world_level_add_exp, writer);
            }
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int fieldNumber;
            // Fields may arrive in any order or more than once; a repeated scalar just overwrites
            // the earlier value, so the last occurrence wins.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        nei_gong_id = reader.ReadInt32();
                        break;
                    case 2:
                        result = reader.ReadInt32();
                        break;
                    case 3:
                        new_level = reader.ReadInt32();
                        break;
                    case 4:
                        level_up_flag = reader.ReadInt32();
                        break;
                    case 5:
                        type = reader.ReadInt32();
                        break;
                    case 6:
                        world_level_add_exp = reader.ReadInt32();
                        break;
                    default:
                        // Field numbers 7 and up, or any others not listed above, are collected
                        // into extend, keyed by this message's MsgId.
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
    }

    [System.Serializable, ProtoContract(Name = @"MsgRequestUpgradeNeiGongOneKey")]
    public class MsgRequestUpgradeNeiGongOneKey : ProtoBuf.Net.Msg
    {
        public MsgRequestUpgradeNeiGongOneKey() { this.MsgId = 2449928123; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nei_gong_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int nei_gong_id;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type;

        public XLua.LuaTable extend;

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Same layout as MsgRequestUpgradeNeiGong, with field 1 nei_gong_id and field 2 type;
            // the two messages encode identically and differ only in the MsgId set in their
            // constructors.
            if (nei_gong_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(nei_gong_id, writer);
            }
            if (type != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(type, writer);
            }
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // As elsewhere here, only extend is cleared, so nei_gong_id and type keep their
            // earlier values when absent from the stream.
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        nei_gong_id = reader.ReadInt32();
                        break;
                    case 2:
                        type = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldNumber);
                        break;
                }
            }
        }
    }
}
