/*
 * Protobuf-net message describing one match: two guild names and the winning guild's name, all
 * strings on fields 1–3. Read fills them from the stream and sends any other field number into the
 * Lua extend table. Write skips any field equal to the empty string. Instances are nested inside
 * the MsgResponseFightShow round lists.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable]
    [ProtoContract(Name = "InterManorFight")]
    public class InterManorFight : Msg
    {
        /// <summary>
        /// Unknown fields, decoded through Lua; cleared at the start of every Read.
        /// </summary>
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name = "guild_a", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string guild_a = "";

        [ProtoMember(2, IsRequired = false, Name = "guild_b", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string guild_b = "";

        [ProtoMember(3, IsRequired = false, Name = "win_guild", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string win_guild = "";

        public InterManorFight()
        {
            MsgId = 280147237u;
        }

        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num = 0;
            // Loops until ReadFieldHeader returns 0. When this message is read as a sub-item, that
            // happens at the end of its length-delimited bytes.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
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
                        // Fields may arrive in any order; a repeated header simply overwrites, so
                        // the last value wins.
                        guild_a = reader.ReadString();
                        break;
                    case 2:
                        guild_b = reader.ReadString();
                        break;
                    case 3:
                        win_guild = reader.ReadString();
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // An empty name is treated as absent and not written, so reading it back yields ""
            // again.
            if (guild_a != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(guild_a, writer);
            }
            if (guild_b != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(guild_b, writer);
            }
            if (win_guild != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(win_guild, writer);
            }
        }
    }
}
