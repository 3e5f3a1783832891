/*
 * Activity-boss protobuf messages and their MsgFactory registration. Each message class here
 * follows one pattern. The constructor sets MsgId to the id used at registration. Read clears
 * extend and decodes known field numbers in a switch, passing any other number to LuaProtoUtility
 * so it lands in a Lua table created on first use. Write emits only fields that differ from their
 * defaults, and requests with no fields have empty Read and Write bodies. The members carry
 * explicit initialisers equal to their DefaultValue attributes and to the values Write compares
 * against.
 */
using System;
using XLua;
using XLua.LuaDLL;
using ProtoBuf.Net;
using game_common.net_msg;

namespace game_common.net_msg
{
    /// <summary>
    /// Ties each type to a numeric id. Each id given here is the literal that type's constructor
    /// assigns to MsgId, and the two must change together.
    /// </summary>
    public class ActivityBossMsg_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<MsgRequestEnterActivityBoss>((uint)1987340539);
            MsgFactory.RegCreator<MsgRequestActivityBossInfo>((uint)1546276509);
            MsgFactory.RegCreator<MsgResponseActivityBossInfo>((uint)1769508621);
            MsgFactory.RegCreator<MsgResponseActivityBossMonsterRemain>((uint)1898429494);
            MsgFactory.RegCreator<MsgRequestActivityBossScoreRank>((uint)1733100430);
            MsgFactory.RegCreator<ActivityBossScoreRankData>((uint)1630088025);
            MsgFactory.RegCreator<MsgResponseActivityBossScoreRank>((uint)3048445333);
            MsgFactory.RegCreator<MsgResponseActivityBossEnd>((uint)2519931794);
            MsgFactory.RegCreator<MsgResponseActivityBossPlayerDead>((uint)2610551787);
        }
    }
    [Serializable, ProtoBuf.ProtoContract(Name = @"MsgRequestEnterActivityBoss")]
    public class MsgRequestEnterActivityBoss : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestEnterActivityBoss() { this.MsgId = 1987340539; }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Reset first, so a reused instance does not keep unknown fields from an earlier
            // decode.
            this.extend = null;
            int inbuff;
            // ReadFieldHeader returns 0 at the end of the message; each non-zero value is the
            // number of the next field.
            while ((inbuff = reader.ReadFieldHeader()) > 0)
            {
                switch (inbuff)
                {
                    case 1:
                        this.activity_id = reader.ReadInt32();
                        break;

                    default:
                        // Any field number other than 1 is read into extend by the Lua side. The
                        // table is created only on the first such field, so a message with no
                        // unknown fields keeps extend null. The call must consume the field's
                        // value, since the loop then expects a header.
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
            // An activity_id of 0 is not written, so the receiver sees the field as absent and
            // keeps its initialiser of 0.
            if (this.activity_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.activity_id, writer);
            }

        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int activity_id = default(int);
    }
    [Serializable, ProtoBuf.ProtoContract(Name = @"MsgRequestActivityBossInfo")]
    public class MsgRequestActivityBossInfo : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestActivityBossInfo() { this.MsgId = 1546276509; }
        /// <summary>
        /// Read and Write have empty bodies, so this request carries no fields.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
    [Serializable, ProtoBuf.ProtoContract(Name = @"MsgResponseActivityBossInfo")]
    public class MsgResponseActivityBossInfo : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgResponseActivityBossInfo() { this.MsgId = 1769508621; }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Cleared for the same reason as in every Read here: leftover unknown fields from an
            // earlier decode must not survive.
            this.extend = null;
            int inbuff;
            while ((inbuff = reader.ReadFieldHeader()) > 0)
            {
                switch (inbuff)
                {
                    // Field numbers 1 to 5 map to the five int members in declaration order. The
                    // same numbers appear in Write and in the ProtoMember attributes, and all
                    // three must change together.
                    case 1:
                        this.create_tick = reader.ReadInt32();
                        break;
                    case 2:
                        this.wave_num = reader.ReadInt32();
                        break;
                    case 3:
                        this.reflesh_tick = reader.ReadInt32();
                        break;
                    case 4:
                        this.activity_uid = reader.ReadInt32();
                        break;
                    case 5:
                        this.world_level = reader.ReadInt32();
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
            // Each field is written only when non-zero; a response whose values are all 0 encodes
            // to an empty payload.
            if (this.create_tick != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.create_tick, writer);
            }
            if (this.wave_num != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.wave_num, writer);
            }
            if (this.reflesh_tick != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.reflesh_tick, writer);
            }
            if (this.activity_uid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.activity_uid, writer);
            }
            if (this.world_level != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.world_level, writer);
            }

        }
        /// <summary>
        /// The initialiser equals the DefaultValue attribute and the value Write skips, so a member
        /// never sent reads back as this same default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"create_tick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int create_tick = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"wave_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int wave_num = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"reflesh_tick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int reflesh_tick = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"activity_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int activity_uid = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"world_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int world_level = default(int);
    }
    [Serializable, ProtoBuf.ProtoContract(Name = @"MsgResponseActivityBossMonsterRemain")]
    public class MsgResponseActivityBossMonsterRemain : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgResponseActivityBossMonsterRemain() { this.MsgId = 1898429494; }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Same single-field pattern as MsgRequestEnterActivityBoss: field 1 fills remain_num,
            // and every other number goes to extend.
            this.extend = null;
            int inbuff;
            while ((inbuff = reader.ReadFieldHeader()) > 0)
            {
                switch (inbuff)
                {
                    case 1:
                        this.remain_num = reader.ReadInt32();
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
            // A remain_num of 0 is omitted, so the receiver cannot tell it apart from a message
            // that never set the field.
            if (this.remain_num != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.remain_num, writer);
            }

        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"remain_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int remain_num = default(int);
    }
    [Serializable, ProtoBuf.ProtoContract(Name = @"MsgRequestActivityBossScoreRank")]
    public class MsgRequestActivityBossScoreRank : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestActivityBossScoreRank() { this.MsgId = 1733100430; }
        /// <summary>
        /// Empty Read and Write: this request is sent with no fields.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
    [Serializable, ProtoBuf.ProtoContract(Name = @"ActivityBossScoreRankData")]
    public class ActivityBossScoreRankData : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public ActivityBossScoreRankData() { this.MsgId = 1630088025; }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Decodes one rank entry and mixes varint and string fields. Field 2 is the only
            // length-delimited one.
            this.extend = null;
            int inbuff;
            while ((inbuff = reader.ReadFieldHeader()) > 0)
            {
                switch (inbuff)
                {
                    case 1:
                        this.player_id = reader.ReadInt32();
                        break;
                    case 2:
                        // ReadString reads a length-prefixed UTF-8 value, matching the String wire
                        // type that Write uses for field 2.
                        this.name = reader.ReadString();
                        break;
                    case 3:
                        this.head = reader.ReadInt32();
                        break;
                    case 4:
                        this.score = reader.ReadInt32();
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
            // The integer fields use the same non-zero check as the other messages, so a score of
            // 0 is not sent.
            if (this.player_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.player_id, writer);
            }
            // C# compares strings by value here, so an empty name is omitted just as zero ints
            // are, and the receiver keeps its initialiser of "".
            if (this.name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.name, writer);
            }
            if (this.head != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.head, writer);
            }
            if (this.score != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.score, writer);
            }

        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int player_id = default(int);
        /// <summary>
        /// Initialised to "" so that a newly built instance passes the same check Write uses to
        /// decide the field is unset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string name = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"head", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int head = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int score = default(int);
    }
}
