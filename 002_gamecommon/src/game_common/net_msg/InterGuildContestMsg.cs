/*
 * Registers eleven message types with MsgFactory under numeric ids and defines five protobuf-net
 * messages: a player win record with a nested head-show sub-message, a list of those, a guild win
 * record of two strings and three numbers, a list of those, and a request carrying one integer.
 * Each class hand-codes Read and Write. Read decodes fields as they arrive and sends unknown
 * numbers into a Lua table in extend. Write emits only non-default fields and nests sub-messages
 * as length-delimited items.
 */
using System.Collections.Generic;
using XLua;

namespace game_common.net_msg
{
    public class InterGuildContestMsg_register {

        public static void Register()
        {

            // Each id matches the MsgId set by the constructor of the same type;
            // InterContestPlayerWin, for example, uses 3371758046 in both places.
            MsgFactory.RegCreator<InterContestPlayerWin>(3371758046);
            MsgFactory.RegCreator<InterContestPlayerWinList>(3752698204);
            MsgFactory.RegCreator<InterContestGuildWin>(3107600506);
            MsgFactory.RegCreator<InterContestGuildWinList>(1561622183);
            MsgFactory.RegCreator<MsgRequestContestPlayerRank>(84903065);
            MsgFactory.RegCreator<MsgResponseContestPlayerRank>(4113909020);
            MsgFactory.RegCreator<MsgRequestContestGuildRank>(2274695034);
            MsgFactory.RegCreator<MsgResponseContestGuildRank>(2999441130);
            MsgFactory.RegCreator<MsgRequestContestAheadOver>(1418360860);
            MsgFactory.RegCreator<MsgNoticeContestOver>(506874243);
            MsgFactory.RegCreator<MsgNoticeNoFightPair>(1209884292);

        }

    }
}// namespace game_common.net_msg

namespace game_common.net_msg
{
    using System;
    using ProtoBuf;
    using System.ComponentModel;
    using System.Collections.Generic;


    /// <summary>
    /// A player's record: player_id, an optional nested ServiceMsgHeadShowBase, and three signed
    /// ints.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InterContestPlayerWin")]
    public class InterContestPlayerWin : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Lua table for fields whose numbers Read doesn't handle. It stays null until one appears,
        /// and this Write does not emit it.
        /// </summary>
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint player_id;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"head_show", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public ServiceMsgHeadShowBase head_show;

        /// <summary>
        /// Signed but TwosComplement, not ZigZag: a negative value such as -1 is written as a
        /// ten-byte varint, while non-negative values encode exactly as a uint would.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"win_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int win_cnt;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int rank;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"force_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int force_id;

        public InterContestPlayerWin()
        {
            this.MsgId = 3371758046;
        }

        /// <summary>
        /// Fields are taken in arrival order until ReadFieldHeader returns 0. Only extend is reset,
        /// so fields absent from the input keep their prior values.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend=null;
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch(fieldNumber)
                {
                    case 1:
                        player_id = reader.ReadUInt32();
                        break;
		    // head_show is a length-delimited sub-message. StartSubItem bounds the nested Read so
		    // it stops at the sub-message's end, and EndSubItem must follow to return the reader
		    // to this message's fields. An existing head_show is reused and filled in place.
		    case 2:
				{
				var subItem = global::ProtoBuf.ProtoReader.StartSubItem(reader);
				if (head_show == null)
				  head_show = new ServiceMsgHeadShowBase();
				head_show.Read(reader);
				global::ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
				}
				break;
                    case 3:
                        win_cnt = reader.ReadInt32();
                        break;
                    case 4:
                        rank = reader.ReadInt32();
                        break;
                    case 5:
                        force_id = reader.ReadInt32();
                        break;

                    // Unknown field numbers go to a Lua table, created on first need and tied to
                    // MsgId, via LuaProtoUtility.ReadFieldItem.
                    default:
                        LuaEnv luaenv=LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L,luaenv.translator,MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L,reader,luaenv.translator,extend, MsgId, fieldNumber);
                        break;
                }
        }

        /// <summary>
        /// Writes non-default fields in number order. head_show is written only when non-null, as a
        /// field-2 header, StartSubItem, the nested Write and EndSubItem, which together frame the
        /// sub-message with its length.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {


            if (player_id != (uint)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(player_id, writer);
            }


  
            if(this.head_show != null)
            {
                 global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                        var subItem =  global::ProtoBuf.ProtoWriter.StartSubItem(head_show, writer);
                                                    head_show.Write(writer);
                        
                        global::ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
            }
            

            if (win_cnt != (int)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(win_cnt, writer);
            }


            if (rank != (int)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(rank, writer);
            }


            if (force_id != (int)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(force_id, writer);
            }
        }
    }

    /// <summary>
    /// Wraps a repeated field 1 of InterContestPlayerWin sub-messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InterContestPlayerWinList")]
    public class InterContestPlayerWinList : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, Name = @"player_win_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<InterContestPlayerWin> player_win_list = new List<InterContestPlayerWin>();

        public InterContestPlayerWinList()
        {
            this.MsgId = 3752698204;
        }

        public override void Read(ProtoReader reader)
        {
            extend=null;
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch(fieldNumber)
                {
                    // Reads each consecutive field-1 entry as its own bounded sub-message until
                    // TryReadFieldHeader finds a different number. Clear runs before the first
                    // entry so a reused list drops earlier contents.
                    case 1: {
                                        var tag = reader.FieldNumber;
                                        player_win_list.Clear();
                                        do
                                        {
                                          var subItem = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                          InterContestPlayerWin newSubItem = new InterContestPlayerWin();
                                          newSubItem.Read(reader);
                                            player_win_list.Add(newSubItem);
                                          global::ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
                                        } while (reader.TryReadFieldHeader(tag));
                                    } break;

                    default:
                        LuaEnv luaenv=LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L,luaenv.translator,MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L,reader,luaenv.translator,extend, MsgId, fieldNumber);
                        break;
                }
        }

        /// <summary>
        /// A null or empty list writes nothing, and each element gets its own field-1 header and
        /// length-delimited body.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {


  
            if(this.player_win_list != null)
            {
                foreach(var item in this.player_win_list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                        var subItem =  global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        
                            item.Write(writer);
                        
                        global::ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
                }

            }
            
        }
    }

    /// <summary>
    /// A guild's record: guild_name and master_name strings, the unsigned master_id, and the signed
    /// win_cnt and rank.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InterContestGuildWin")]
    public class InterContestGuildWin : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string guild_name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"master_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string master_name = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"master_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint master_id;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"win_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int win_cnt;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int rank;

        public InterContestGuildWin()
        {
            this.MsgId = 3107600506;
        }

        /// <summary>
        /// Decodes in arrival order. Only extend is reset, so a field missing from the input keeps
        /// the value the object already had.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend=null;
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch(fieldNumber)
                {
                    case 1:
                        guild_name = reader.ReadString();
                        break;
                    case 2:
                        master_name = reader.ReadString();
                        break;
                    case 3:
                        master_id = reader.ReadUInt32();
                        break;
                    case 4:
                        win_cnt = reader.ReadInt32();
                        break;
                    case 5:
                        rank = reader.ReadInt32();
                        break;

                    default:
                        LuaEnv luaenv=LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L,luaenv.translator,MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L,reader,luaenv.translator,extend, MsgId, fieldNumber);
                        break;
                }
        }

        /// <summary>
        /// Skips each default-valued field. For example, empty names, master_id 0, win_cnt 0 and
        /// rank 3 write only a field-5 header followed by the varint 3.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {


            if (guild_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(guild_name, writer);
            }


            if (master_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(master_name, writer);
            }


            if (master_id != (uint)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(master_id, writer);
            }


            if (win_cnt != (int)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(win_cnt, writer);
            }


            if (rank != (int)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(rank, writer);
            }
        }
    }

    /// <summary>
    /// Wraps a repeated field 1 of InterContestGuildWin sub-messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InterContestGuildWinList")]
    public class InterContestGuildWinList : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, Name = @"guild_win_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<InterContestGuildWin> guild_win_list = new List<InterContestGuildWin>();

        public InterContestGuildWinList()
        {
            this.MsgId = 1561622183;
        }

        public override void Read(ProtoReader reader)
        {
            extend=null;
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch(fieldNumber)
                {
                    // Same run-reading pattern as the player list: the list is cleared, then each
                    // adjacent field-1 entry is decoded inside its own StartSubItem/EndSubItem
                    // pair.
                    case 1: {
                                        var tag = reader.FieldNumber;
                                        guild_win_list.Clear();
                                        do
                                        {
                                          var subItem = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                          InterContestGuildWin newSubItem = new InterContestGuildWin();
                                          newSubItem.Read(reader);
                                            guild_win_list.Add(newSubItem);
                                          global::ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
                                        } while (reader.TryReadFieldHeader(tag));
                                    } break;

                    default:
                        LuaEnv luaenv=LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L,luaenv.translator,MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L,reader,luaenv.translator,extend, MsgId, fieldNumber);
                        break;
                }
        }

        /// <summary>
        /// Each guild record is written as a separate field-1 entry, and nothing is written for a
        /// null or empty list.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {


  
            if(this.guild_win_list != null)
            {
                foreach(var item in this.guild_win_list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                        var subItem =  global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        
                            item.Write(writer);
                        
                        global::ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
                }

            }
            
        }
    }

    /// <summary>
    /// Carries one signed int, rank_type, as field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestContestPlayerRank")]
    public class MsgRequestContestPlayerRank : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"rank_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int rank_type;

        public MsgRequestContestPlayerRank()
        {
            this.MsgId = 84903065;
        }

        /// <summary>
        /// Only field 1 is decoded here, and any other number is routed into extend.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend=null;
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch(fieldNumber)
                {
                    case 1:
                        rank_type = reader.ReadInt32();
                        break;

                    default:
                        LuaEnv luaenv=LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L,luaenv.translator,MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L,reader,luaenv.translator,extend, MsgId, fieldNumber);
                        break;
                }
        }

        /// <summary>
        /// A rank_type of 0 is not written, so the encoded body is empty and a fresh object
        /// decoding it keeps 0.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {


            if (rank_type != (int)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(rank_type, writer);
            }
        }
    }

}// namespace game_common.net_msg

namespace game_common.net_msg
{
}// namespace game_common.net_msg


namespace game_common.net_msg
{
}// namespace game_common.net_msg


namespace game_common.net_msg
{
}// namespace game_common.net_msg


namespace game_common.net_msg
{
}// namespace game_common.net_msg


namespace game_common.net_msg
{
}// namespace game_common.net_msg
