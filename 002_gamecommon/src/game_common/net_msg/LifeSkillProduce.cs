/*
 * Defines the request and response messages for life skill production, each converting its int
 * fields to and from protobuf wire format through hand-written Write and Read overrides on
 * ProtoBuf.Net.Msg. Write emits a field only when its value is nonzero. Read first resets every
 * field and the extend table, then loops over field headers. It stores the known field numbers
 * directly and hands any other field to LuaProtoUtility, which collects it into a Lua table
 * created the first time one is needed.
 */
using game_common.net_msg;
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace game_common.net_msg
{
    [System.Serializable, ProtoContract(Name = @"MsgRequestLifeSkillProduce")]
    public class MsgRequestLifeSkillProduce : ProtoBuf.Net.Msg
    {
        public MsgRequestLifeSkillProduce() { this.MsgId = 3236037239; }

        /// <summary>
        /// Field number 1 here must match the number hard-coded in Write and Read, which do the
        /// actual encoding; the DefaultValue of 0 is also the value Write leaves out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"life_skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int life_skill_id;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"desc_item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int desc_item_id;

        public XLua.LuaTable extend;

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A zero is skipped, so on the wire 0 and an absent field look the same: life_skill_id
            // = 5 becomes key byte 0x08 (field 1, varint) then 0x05, while 0 writes nothing and
            // reads back as 0.
            if (life_skill_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(life_skill_id, writer);
            }
            if (desc_item_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(desc_item_id, writer);
            }
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Resetting first means a reused instance keeps nothing from an earlier message:
            // fields missing from this stream read back as 0, and extend stays null unless an
            // unknown field arrives.
            this.extend = null;
            life_skill_id = default(int);
            desc_item_id = default(int);
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        life_skill_id = reader.ReadInt32();
                        break;
                    case 2:
                        desc_item_id = reader.ReadInt32();
                        break;
                    default:
                        // Every field number other than 1 and 2 lands here, and only here is the
                        // Lua environment touched; the table is built once, with this message's
                        // MsgId, and then filled by each further unknown field.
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

    [System.Serializable, ProtoContract(Name = @"MsgResponseLifeSkillProduce")]
    public class MsgResponseLifeSkillProduce : ProtoBuf.Net.Msg
    {
        public MsgResponseLifeSkillProduce() { this.MsgId = 4122002407; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;

        public XLua.LuaTable extend;

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (result != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(result, writer);
            }
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Same reset-then-loop pattern as the request, with result as the only known field, so
            // any field number other than 1 goes to extend.
            this.extend = null;
            result = default(int);
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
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
}
