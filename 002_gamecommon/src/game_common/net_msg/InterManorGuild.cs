/*
 * Protobuf-net message for one guild entry: server id, guild name, master id and name, combat,
 * level, score, the order_* and be_order_* name/score pairs, and is_have_right. Read maps field
 * numbers 1–12 onto these members and pushes any other number into the Lua extend table. Write
 * emits only non-default values, using varint wire types for numbers and length-delimited wire
 * types for strings. It travels as a nested item inside InterManor.guild_list, and
 * InterManorGuildHelper copies exactly these twelve fields.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable]
    [ProtoContract(Name = "InterManorGuild")]
    public class InterManorGuild : Msg
    {
        /// <summary>
        /// Stores fields that have no case below; Write does not emit it.
        /// </summary>
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name = "server_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(0)]
        public int server_id;

        [ProtoMember(2, IsRequired = false, Name = "guild_name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string guild_name = "";

        /// <summary>
        /// Unsigned: it is read with ReadUInt32 and written with WriteUInt32, and both sides must
        /// keep the same type.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = "master_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(0u)]
        public uint master_id;

        [ProtoMember(4, IsRequired = false, Name = "master_name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string master_name = "";

        [ProtoMember(5, IsRequired = false, Name = "combat", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(0u)]
        public uint combat;

        [ProtoMember(6, IsRequired = false, Name = "guild_level", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(0)]
        public int guild_level;

        /// <summary>
        /// A signed int32 with TwosComplement is encoded as a plain varint, so a negative score
        /// such as -1 is written as ten bytes.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = "score", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(0)]
        public int score;

        [ProtoMember(8, IsRequired = false, Name = "order_guild_name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string order_guild_name = "";

        [ProtoMember(9, IsRequired = false, Name = "order_score", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(0)]
        public int order_score;

        [ProtoMember(10, IsRequired = false, Name = "be_order_guild_name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string be_order_guild_name = "";

        [ProtoMember(11, IsRequired = false, Name = "be_order_score", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(0)]
        public int be_order_score;

        [ProtoMember(12, IsRequired = false, Name = "is_have_right", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(0)]
        public int is_have_right;

        public InterManorGuild()
        {
            // Matches the ID registered for InterManorGuild by InterGuildManorMsg_register.
            MsgId = 1146653912u;
        }

        public override void Read(ProtoReader reader)
        {
            // Cleared on every Read. A nested read from InterManor.Read always starts on a fresh
            // instance anyway.
            extend = null;
            int num = 0;
            // Fields can arrive in any order; each case overwrites, so a repeated scalar keeps the
            // last value seen.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    // default appears first in the switch but still catches only numbers without a
                    // case, for example field 13.
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                            break;
                        }
                    case 1:
                        server_id = reader.ReadInt32();
                        break;
                    case 2:
                        guild_name = reader.ReadString();
                        break;
                    case 3:
                        // Must stay ReadUInt32 to match the WriteUInt32 below; changing only one
                        // side alters how ids above int.MaxValue decode.
                        master_id = reader.ReadUInt32();
                        break;
                    case 4:
                        master_name = reader.ReadString();
                        break;
                    case 5:
                        combat = reader.ReadUInt32();
                        break;
                    case 6:
                        guild_level = reader.ReadInt32();
                        break;
                    case 7:
                        score = reader.ReadInt32();
                        break;
                    case 8:
                        order_guild_name = reader.ReadString();
                        break;
                    case 9:
                        order_score = reader.ReadInt32();
                        break;
                    case 10:
                        be_order_guild_name = reader.ReadString();
                        break;
                    case 11:
                        be_order_score = reader.ReadInt32();
                        break;
                    case 12:
                        is_have_right = reader.ReadInt32();
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // Each member is written only when it is non-zero or non-empty. A guild whose fields
            // are all default becomes an empty sub-message, which still counts as a list entry
            // when read back.
            if (server_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(server_id, writer);
            }
            if (guild_name != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(guild_name, writer);
            }
            if (master_id != 0u)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(master_id, writer);
            }
            if (master_name != "")
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(master_name, writer);
            }
            if (combat != 0u)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(combat, writer);
            }
            if (guild_level != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(guild_level, writer);
            }
            if (score != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(score, writer);
            }
            if (order_guild_name != "")
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                ProtoWriter.WriteString(order_guild_name, writer);
            }
            if (order_score != 0)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(order_score, writer);
            }
            if (be_order_guild_name != "")
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                ProtoWriter.WriteString(be_order_guild_name, writer);
            }
            if (be_order_score != 0)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteInt32(be_order_score, writer);
            }
            // is_have_right is an int, so any non-zero value, not only 1, is written and read back
            // unchanged.
            if (is_have_right != 0)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteInt32(is_have_right, writer);
            }
        }
    }

}
