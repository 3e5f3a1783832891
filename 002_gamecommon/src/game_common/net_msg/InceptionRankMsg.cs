/*
 * Defines three protobuf-net messages: a record of four unsigned numbers and two strings, a
 * request with no payload fields, and a response carrying a list of such records plus one separate
 * record in mark. Register hands each type and its numeric id to MsgFactory, and each constructor
 * stores the same id in MsgId. Read and Write hand-code the wire format field by field, and Read
 * sends unknown field numbers into a Lua table. The helper classes copy or merge contents between
 * two existing instances and recurse into nested records.
 */
using System.Collections.Generic;
using XLua;

namespace game_common.net_msg
{
    public class InceptionRankMsg_register {

        public static void Register()
        {

            // Each id passed here equals the one the matching constructor writes to MsgId
            // (3432122054 for InceptionRankData), so changing one without the other leaves them
            // out of step.
            MsgFactory.RegCreator<InceptionRankData>(3432122054);
            MsgFactory.RegCreator<MsgRequestInceptionRank>(3153144781);
            MsgFactory.RegCreator<MsgResponseInceptionRank>(1203360873);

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
    /// One record: six optional scalar fields numbered 1 to 6 on the wire, where a value of 0 or ""
    /// is treated as absent and is not written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InceptionRankData")]
    public class InceptionRankData : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds, as a Lua table, fields whose numbers this class doesn't handle. It stays null
        /// until Read meets such a field, and this Write does not emit it, so those fields don't
        /// appear in written output.
        /// </summary>
        public XLua.LuaTable extend;

        /// <summary>
        /// TwosComplement here means a plain varint rather than ZigZag, which matches the
        /// WireType.Variant used in Write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint rank;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string name = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string guild_name = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"floor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint floor;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"utime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint utime;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint player_id;

        public InceptionRankData()
        {
            this.MsgId = 3432122054;
        }

        /// <summary>
        /// Decodes fields in arrival order until ReadFieldHeader returns 0 at the end of the stream
        /// or of the enclosing sub-item, and a repeated field number overwrites the earlier value.
        /// Only extend is reset, so a field missing from the input keeps the value the object
        /// already held.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend=null;
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch(fieldNumber)
                {
                    case 1: rank = reader.ReadUInt32();break;
                    case 2: name = reader.ReadString();break;
                    case 3: guild_name = reader.ReadString();break;
                    case 4: floor = reader.ReadUInt32();break;
                    case 5: utime = reader.ReadUInt32();break;
                    case 6: player_id = reader.ReadUInt32();break;

                    // For unknown field numbers, the Lua table is created once per Read on first
                    // need, tied to this MsgId, and ReadFieldItem is given the reader, the table
                    // and the field number to store that field's value.
                    default:
                        LuaEnv luaenv=LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
                        break;
                }
        }

        /// <summary>
        /// Emits only fields that differ from their defaults, in field-number order. For example,
        /// rank 0 and name "abc" write just the field-2 header and the string, and a fresh object
        /// reading that keeps rank at 0.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {

            if (rank != (uint)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(rank, writer);
            }
            if (name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(name, writer);
            }
            if (guild_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(guild_name, writer);
            }
            if (floor != (uint)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(floor, writer);
            }
            if (utime != (uint)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(utime, writer);
            }
            if (player_id != (uint)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(player_id, writer);
            }
        }
    }

    /// <summary>
    /// Has no payload fields: Read takes nothing from the reader, Write emits nothing, and Read
    /// leaves extend as it is.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestInceptionRank")]
    public class MsgRequestInceptionRank : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgRequestInceptionRank()
        {
            this.MsgId = 3153144781;
        }

        public override void Read(ProtoReader reader)
        {
        }

        public override void Write(ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Carries a repeated InceptionRankData under field 1 and one optional InceptionRankData under
    /// field 2, each encoded as a length-delimited sub-message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseInceptionRank")]
    public class MsgResponseInceptionRank : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, Name = @"ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<InceptionRankData> ranks = new List<InceptionRankData>();
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mark", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public InceptionRankData mark;

        public MsgResponseInceptionRank()
        {
            this.MsgId = 1203360873;
        }

        public override void Read(ProtoReader reader)
        {
            extend=null;
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch(fieldNumber)
                {
                    // Consecutive field-1 entries are read in one pass. The do-while continues
                    // while TryReadFieldHeader finds the same field number next, and
                    // StartSubItem/EndSubItem bracket each entry so its own Read stops at the
                    // sub-message's end. Clear runs before the first entry so a reused message
                    // doesn't keep entries from earlier input.
                    case 1: {
                                        var tag = reader.FieldNumber;
                                        ranks.Clear();
                                        do
                                        {
                                          var subItem = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                          InceptionRankData newSubItem = new InceptionRankData();
                                          newSubItem.Read(reader);
                                            ranks.Add(newSubItem);
                                          global::ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
                                        } while (reader.TryReadFieldHeader(tag));
                                    } break;
                    // An existing mark is reused and filled in place, so a field absent from this
                    // sub-message keeps its old value. A new record is created only when mark is
                    // null.
                    case 2: {
				var subItem = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                if (mark == null)
                                  mark = new InceptionRankData();
                                mark.Read(reader);
				global::ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
				}break;

                    default:
                        LuaEnv luaenv=LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
                        break;
                }
        }

        /// <summary>
        /// Each list element gets its own field-1 header and length-delimited body, so an empty
        /// list writes nothing. mark is written only when non-null.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {


  
            if(this.ranks != null)
            {
                foreach(var item in this.ranks)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                        var subItem =  global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        
                            item.Write(writer);
                        
                        global::ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
                }

            }
            

  
            if(this.mark != null)
            {
                 global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                        var subItem =  global::ProtoBuf.ProtoWriter.StartSubItem(mark, writer);
                                                    mark.Write(writer);
                        
                        global::ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
            }
            

        }
    }


}// namespace game_common.net_msg

namespace game_common.net_msg
{
    /// <summary>
    /// Copies or merges field by field between two existing InceptionRankData objects. Neither
    /// method touches extend or MsgId.
    /// </summary>
    public class InceptionRankDataHelper
    {

        /// <summary>
        /// Overwrites every data field of dest with src's value, including zeros and empty strings.
        /// Strings are immutable, so sharing the reference acts as a copy.
        /// </summary>
        public static void Copy(InceptionRankData dest , InceptionRankData src)
        {

            dest.rank = src.rank;





            dest.name = src.name;





            dest.guild_name = src.guild_name;





            dest.floor = src.floor;





            dest.utime = src.utime;





            dest.player_id = src.player_id;


        }

        /// <summary>
        /// Copies a field only when src holds a non-default value, the same test Write uses. For
        /// example, src with rank 0 and floor 5 leaves dest.rank unchanged and sets dest.floor to
        /// 5, so Merge never resets a field to 0 or "".
        /// </summary>
        public static void Merge(InceptionRankData dest , InceptionRankData src)
        {


            if (src.rank != (uint)0)
            {
                dest.rank = src.rank;
            }




            if (src.name != "")
            {
                dest.name = src.name;
            }




            if (src.guild_name != "")
            {
                dest.guild_name = src.guild_name;
            }




            if (src.floor != (uint)0)
            {
                dest.floor = src.floor;
            }




            if (src.utime != (uint)0)
            {
                dest.utime = src.utime;
            }




            if (src.player_id != (uint)0)
            {
                dest.player_id = src.player_id;
            }


        }
    }
}// namespace game_common.net_msg


namespace game_common.net_msg
{
    /// <summary>
    /// Both methods are empty because the request has no data fields.
    /// </summary>
    public class MsgRequestInceptionRankHelper
    {
        public static void Copy(MsgRequestInceptionRank dest , MsgRequestInceptionRank src)
        {

        }

        public static void Merge(MsgRequestInceptionRank dest , MsgRequestInceptionRank src)
        {

        }
    }
}// namespace game_common.net_msg


namespace game_common.net_msg
{
    public class MsgResponseInceptionRankHelper
    {

        /// <summary>
        /// Deep-copies the list: dest.ranks is cleared and refilled with new InceptionRankData
        /// objects, so later edits to entries in one list don't reach the other. mark follows src:
        /// a null src.mark sets dest.mark to null, otherwise dest's existing object is reused and
        /// overwritten by InceptionRankDataHelper.Copy.
        /// </summary>
        public static void Copy(MsgResponseInceptionRank dest , MsgResponseInceptionRank src)
        {



            dest.ranks.Clear();

            foreach (var srcItem in src.ranks)
            {
                 var item = new InceptionRankData();
                 InceptionRankDataHelper.Copy(item , srcItem);
                 dest.ranks.Add(item);
            }





            if (src.mark == null)
            {
                dest.mark = null;
            }
            else
            {
                if (dest.mark == null)
                {
                    dest.mark = new InceptionRankData();

                }
                InceptionRankDataHelper.Copy(dest.mark , src.mark);
            }


        }

        /// <summary>
        /// ranks is replaced rather than combined: the list is cleared and refilled with copies
        /// exactly as in Copy, so an empty src list empties dest. mark is merged field by field
        /// only when src.mark is non-null, and a null src.mark leaves dest.mark as it was.
        /// </summary>
        public static void Merge(MsgResponseInceptionRank dest , MsgResponseInceptionRank src)
        {



            dest.ranks.Clear();

            foreach (var srcItem in src.ranks)
            {
                 var item = new InceptionRankData();
                 InceptionRankDataHelper.Copy(item , srcItem);
                 dest.ranks.Add(item);
            }




            if (src.mark != null)
            {
                if (dest.mark == null)
                {
                    dest.mark = new InceptionRankData();

                }
                InceptionRankDataHelper.Merge(dest.mark , src.mark);
            }


        }

    }
}// namespace game_common.net_msg
