/*
 * Holds protobuf message classes for auction data: auction items, system and player auction lists,
 * guild ranks, guild money entries, guild auction data and a global counter. Each class reads and
 * writes its own fields through protobuf-net's ProtoReader and ProtoWriter. Read assigns known
 * field numbers and passes any other field number to LuaProtoUtility, which collects it in a
 * per-object Lua table. Write emits only the fields that differ from their defaults. Nested lists
 * are written as length-prefixed sub-items, and the parent's Read unwraps each one by calling the
 * child's Read between StartSubItem and EndSubItem. Helper classes copy or merge one instance into
 * another, and Register binds request and response types to numeric ids in MsgFactory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
using XLua;
namespace game_common.net_msg {
    /// <summary>
    /// A single auction entry with eleven scalar fields. It is read and written on its own and also
    /// as an element of SystemAuctionData.auction_list.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"AuctionItem")]
    public class AuctionItem : ProtoBuf.Net.Msg {
        
        /// <summary>
        /// Holds every field whose number Read does not recognise. It stays null until Read meets
        /// the first such field and is reset to null at the start of each Read, so a reused object
        /// does not keep unknown fields from an earlier message. Write never emits it and neither
        /// helper copies it, so unknown fields are lost when the object is re-encoded or copied.
        /// </summary>
        public LuaTable extend = null;


        /// <summary>
        /// Field 1 is a varint-encoded int, and the value zero is never written. Under the protobuf
        /// encoding, a negative int32 is sign-extended and takes ten bytes on the wire, so a value
        /// of -1 costs ten bytes while 1001 costs two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemid = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int price = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int num = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"saletime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int saletime = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"endtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int endtime = default(int);

        /// <summary>
        /// Field 6 is a length-delimited string. The empty string doubles as the unset marker:
        /// Write skips it, and Merge refuses to copy it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string key = "";

        /// <summary>
        /// Fields 7 through 10 are unsigned varints, and zero means unset for each of them. A uint
        /// never sign-extends, so the largest value, 4294967295, still fits in five bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"cool_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint cool_time = default(uint);

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"auction_player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint auction_player_id = default(uint);

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint guild_id = default(uint);

        /// <summary>
        /// Held as a uint rather than a bool. Write and Merge only test it against zero, so any
        /// nonzero value such as 2 is sent and merged exactly like 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"is_in_world", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint is_in_world = default(uint);

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"guild_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string guild_key = "";
        /// <summary>
        /// Read passes this id to LuaProtoUtility whenever it builds or fills extend, so the id
        /// travels with every unknown field of this type.
        /// </summary>
        public AuctionItem()
        {
            this.MsgId = 392249969u;
        }
        /// <summary>
        /// Decodes fields in whatever order they arrive. Only extend is reset here: a known field
        /// that is absent from the stream keeps the value the object already had. For example, an
        /// object holding price 300 that reads a message sent with price 0 keeps 300, because Write
        /// omitted the zero.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int field = 0;
            // ReadFieldHeader returns the next field number, or 0 at the end of the message or of
            // the current sub-item, and that 0 ends the loop. If a scalar field appears twice, the
            // later assignment wins.
            while ((field = reader.ReadFieldHeader()) > 0)
                switch (field)
                {
                case 1:
                    itemid = reader.ReadInt32();
                break;
                case 2:
                    price = reader.ReadInt32();
                break;
                case 3:
                    num = reader.ReadInt32();
                break;
                case 4:
                    saletime = reader.ReadInt32();
                break;
                case 5:
                    endtime = reader.ReadInt32();
                break;
                case 6:
                    key = reader.ReadString();
                break;
                case 7:
                    cool_time = reader.ReadUInt32();
                break;
                case 8:
                    auction_player_id = reader.ReadUInt32();
                break;
                case 9:
                    guild_id = reader.ReadUInt32();
                break;
                case 10:
                    is_in_world = reader.ReadUInt32();
                break;
                case 11:
                    guild_key = reader.ReadString();
                break;
                // This branch handles an unknown field number. The Lua table is created only on
                // the first such field. ReadFieldItem must consume the field's payload, because
                // the next ReadFieldHeader has to start exactly at a header.
                default:
                    var lua = LuaManager.Instance.LuaEnv;
                    if(extend == null) {
                      extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
                    }
              LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, this.MsgId, field);
                break;
                }
        }

        /// <summary>
        /// Writes the fields in ascending number order and skips any field that equals its default.
        /// For example, an item with itemid 1001 and every other field zero produces only the field
        /// 1 header byte followed by a two-byte varint.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(itemid != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(itemid, writer);
            }
            if(price != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(price, writer);
            }
            if(num != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            }
            if(saletime != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(saletime, writer);
            }
            if(endtime != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(endtime, writer);
            }
            // C# string != compares values, so a key freshly built to "" is also skipped.
            if(key != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(key, writer);
            }
            if(cool_time != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(cool_time, writer);
            }
            if(auction_player_id != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(auction_player_id, writer);
            }
            if(guild_id != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(guild_id, writer);
            }
            if(is_in_world != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(is_in_world, writer);
            }
            if(guild_key != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(guild_key, writer);
            }
        }
    }

    /// <summary>
    /// Wraps a repeated list of AuctionItem entries under field 1 and adds nothing else.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"SystemAuctionData")]
    public class SystemAuctionData : ProtoBuf.Net.Msg {
        
        public LuaTable extend = null;


        /// <summary>
        /// Each element is its own field 1 entry, and each entry carries a length-prefixed
        /// AuctionItem.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"auction_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AuctionItem> auction_list = new List<AuctionItem>();
        public SystemAuctionData()
        {
            this.MsgId = 2275534719u;
        }
        /// <summary>
        /// Uses the same loop as AuctionItem.Read, but field 1 is read as a run of nested messages.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int field = 0;
            while ((field = reader.ReadFieldHeader()) > 0)
                switch (field)
                {
                case 1:
                    // The field number is saved so the do/while loop keeps consuming entries while
                    // the next header repeats it. TryReadFieldHeader consumes a header only when
                    // it matches, and otherwise leaves it for the outer loop.
                    int auction_list_fieldnumber = reader.FieldNumber;
                    // The list is cleared each time this case is entered. If field 1 reappears
                    // after some other field, as in the sequence 1,1,99,1, the list is cleared
                    // again and ends up holding only the final entry.
                    auction_list.Clear();
                    do 
                    {
                        // StartSubItem reads the length prefix and limits the reader, so the
                        // nested Read stops at the end of this element. EndSubItem, called with
                        // the same token, restores the outer limit. Both calls must stay paired
                        // around the child's Read.
                        SubItemToken to = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // A fresh instance is created per element, so each element starts from
                        // default values and its own null extend.
                        var auction_list_pb_ins = new global::game_common.net_msg.AuctionItem();
                        auction_list_pb_ins.Read(reader);
                        this.auction_list.Add(auction_list_pb_ins);
                        ProtoBuf.ProtoReader.EndSubItem(to, reader);
                    } while (reader.TryReadFieldHeader(auction_list_fieldnumber));
                break;
                default:
                    var lua = LuaManager.Instance.LuaEnv;
                    if(extend == null) {
                      extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
                    }
             LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, this.MsgId, field);
                break;
                }
        }

        /// <summary>
        /// A null list and an empty list both produce no bytes at all. A decoder reading into a
        /// fresh object therefore sees an empty list in both cases.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(this.auction_list != null)
            {
                foreach(var auction_list_i in this.auction_list)
                {
                    // WireType.String marks the entry as length-delimited. StartSubItem and
                    // EndSubItem frame the element's bytes so that its length precedes them.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    var auction_list_pb_tk = ProtoBuf.ProtoWriter.StartSubItem(auction_list_i, writer);
                    auction_list_i.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(auction_list_pb_tk, writer);
                }
            }
        }
    }

    /// <summary>
    /// Carries a repeated list of strings under field 1.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PlayerAuctionData")]
    public class PlayerAuctionData : ProtoBuf.Net.Msg {
        
        public LuaTable extend = null;


        [global::ProtoBuf.ProtoMember(1, Name=@"auction_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> auction_list = new List<string>();
        public PlayerAuctionData()
        {
            this.MsgId = 1842836347u;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int field = 0;
            while ((field = reader.ReadFieldHeader()) > 0)
                switch (field)
                {
                case 1:
                    // Each string is its own field 1 entry. Consecutive entries are gathered
                    // through TryReadFieldHeader, just as for the nested lists.
                    int auction_list_fileNumber = reader.FieldNumber;
                    // Cleared on every entry into this case, with the same consequence as in
                    // SystemAuctionData: only the last contiguous run of field 1 survives.
                    auction_list.Clear();
                    do 
                    {
                        var auction_list_pb_ins = reader.ReadString();
                        this.auction_list.Add(auction_list_pb_ins);
                    } while (reader.TryReadFieldHeader(auction_list_fileNumber));
                break;
                default:
                    var lua = LuaManager.Instance.LuaEnv;
                    if(extend == null) {
                      extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
                    }
             LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, this.MsgId, field);
                break;
                }
        }

        /// <summary>
        /// Writes one header and one length-prefixed string per list element, including empty
        /// strings, because list entries are not skipped by value.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(this.auction_list != null)
            {
                foreach(var auction_list_i in this.auction_list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(auction_list_i, writer);
                }
            }
        }
    }

    /// <summary>
    /// A guild auction rank row made of a signed rank, a player id and a float rate.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"GuildAuctionPlayerRank")]
    public class GuildAuctionPlayerRank : ProtoBuf.Net.Msg {
        
        public LuaTable extend = null;


        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rank = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint player_id = default(uint);

        /// <summary>
        /// Field 3 uses FixedSize, so it always takes four bytes on the wire as Fixed32. This must
        /// agree with ReadSingle in Read and with WireType.Fixed32 in Write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rate_value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float rate_value = default(float);
        public GuildAuctionPlayerRank()
        {
            this.MsgId = 3286902644u;
        }
        /// <summary>
        /// Reads rank, player_id and rate_value in any order. Absent fields keep their prior
        /// values.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int field = 0;
            while ((field = reader.ReadFieldHeader()) > 0)
                switch (field)
                {
                case 1:
                    rank = reader.ReadInt32();
                break;
                case 2:
                    player_id = reader.ReadUInt32();
                break;
                case 3:
                    rate_value = reader.ReadSingle();
                break;
                default:
                    var lua = LuaManager.Instance.LuaEnv;
                    if(extend == null) {
                      extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
                    }
             LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, this.MsgId, field);
                break;
                }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(rank != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(rank, writer);
            }
            if(player_id != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(player_id, writer);
            }
            // Because -0.0f == 0.0f, a negative zero is not written and reads back as 0 on a fresh
            // object. NaN compares unequal to zero, so a NaN rate is written.
            if(rate_value != default(float))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(rate_value, writer);
            }
        }
    }

    /// <summary>
    /// A guild money entry made of a signed type code and an unsigned amount.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"GuildAuctionMoney")]
    public class GuildAuctionMoney : ProtoBuf.Net.Msg {
        
        public LuaTable extend = null;


        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"money_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int money_type = default(int);

        /// <summary>
        /// The amount is an unsigned varint, so 0 is the unset marker and is never sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint num = default(uint);
        public GuildAuctionMoney()
        {
            this.MsgId = 2111479942u;
        }
        /// <summary>
        /// Reads the two known fields and routes every other field number to extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int field = 0;
            while ((field = reader.ReadFieldHeader()) > 0)
                switch (field)
                {
                case 1:
                    money_type = reader.ReadInt32();
                break;
                case 2:
                    num = reader.ReadUInt32();
                break;
                default:
                    var lua = LuaManager.Instance.LuaEnv;
                    if(extend == null) {
                      extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
                    }
             LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, this.MsgId, field);
                break;
                }
        }

        /// <summary>
        /// An entry whose type and amount are both zero writes no bytes at all.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(money_type != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(money_type, writer);
            }
            if(num != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
            }
        }
    }

    /// <summary>
    /// Holds two repeated nested lists, rank_list and money_list, plus three unsigned scalar
    /// fields.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"GuildAuctionData")]
    public class GuildAuctionData : ProtoBuf.Net.Msg {
        
        public LuaTable extend = null;


        [global::ProtoBuf.ProtoMember(1, Name=@"rank_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GuildAuctionPlayerRank> rank_list = new List<GuildAuctionPlayerRank>();

        [global::ProtoBuf.ProtoMember(2, Name=@"money_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GuildAuctionMoney> money_list = new List<GuildAuctionMoney>();

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"auto_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint auto_uid = default(uint);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mail_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint mail_id = default(uint);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"item_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint item_count = default(uint);
        public GuildAuctionData()
        {
            this.MsgId = 310516626u;
        }
        /// <summary>
        /// Each list case clears its own list and reads one contiguous run of entries. The two
        /// lists are independent, so the order in which fields 1 and 2 arrive does not matter.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int field = 0;
            while ((field = reader.ReadFieldHeader()) > 0)
                switch (field)
                {
                case 1:
                    // The saved number lets TryReadFieldHeader collect consecutive rank entries
                    // and hand any other header back to the outer loop.
                    int rank_list_fileNumber = reader.FieldNumber;
                    rank_list.Clear();
                    do 
                    {
                        SubItemToken to = ProtoBuf.ProtoReader.StartSubItem(reader);
                        var rank_list_pb_ins = new global::game_common.net_msg.GuildAuctionPlayerRank();
                        rank_list_pb_ins.Read(reader);
                        this.rank_list.Add(rank_list_pb_ins);
                        ProtoBuf.ProtoReader.EndSubItem(to, reader);
                    } while (reader.TryReadFieldHeader(rank_list_fileNumber));
                break;
                case 2:
                    int money_list_fileNumber = reader.FieldNumber;
                    money_list.Clear();
                    do 
                    {
                        // A separate token variable is used here. Each StartSubItem must be
                        // matched by an EndSubItem that receives its own token.
                        SubItemToken money_to = ProtoBuf.ProtoReader.StartSubItem(reader);
                        var money_list_pb_ins = new global::game_common.net_msg.GuildAuctionMoney();
                        money_list_pb_ins.Read(reader);
                        this.money_list.Add(money_list_pb_ins);
                        ProtoBuf.ProtoReader.EndSubItem(money_to, reader);
                    } while (reader.TryReadFieldHeader(money_list_fileNumber));
                break;
                case 3:
                    auto_uid = reader.ReadUInt32();
                break;
                case 4:
                    mail_id = reader.ReadUInt32();
                break;
                case 5:
                    item_count = reader.ReadUInt32();
                break;
                default:
                    var lua = LuaManager.Instance.LuaEnv;
                    if(extend == null) {
                      extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
                    }
             LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, this.MsgId, field);
                break;
                }
        }

        /// <summary>
        /// Writes rank_list, then money_list, then the scalars, which keeps field numbers
        /// ascending. Read accepts any order. An empty or null list contributes no bytes.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(this.rank_list != null)
            {
                foreach(var rank_list_i in this.rank_list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    var rank_list_pb_tk = ProtoBuf.ProtoWriter.StartSubItem(rank_list_i, writer);
                    rank_list_i.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(rank_list_pb_tk, writer);
                }
            }
            if(this.money_list != null)
            {
                foreach(var money_list_i in this.money_list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    var money_list_pb_tk = ProtoBuf.ProtoWriter.StartSubItem(money_list_i, writer);
                    money_list_i.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(money_list_pb_tk, writer);
                }
            }
            if(auto_uid != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(auto_uid, writer);
            }
            if(mail_id != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(mail_id, writer);
            }
            if(item_count != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(item_count, writer);
            }
        }
    }

    /// <summary>
    /// Holds a single counter field.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"SysAuctionGlobalData")]
    public class SysAuctionGlobalData : ProtoBuf.Net.Msg {
        
        public LuaTable extend = null;


        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"auto_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint auto_id = default(uint);
        public SysAuctionGlobalData()
        {
            this.MsgId = 1774209409u;
        }
        /// <summary>
        /// Reads auto_id and routes any other field number to extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int field = 0;
            while ((field = reader.ReadFieldHeader()) > 0)
                switch (field)
                {
                case 1:
                    auto_id = reader.ReadUInt32();
                break;
                default:
                    var lua = LuaManager.Instance.LuaEnv;
                    if(extend == null) {
                      extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
                    }
             LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, this.MsgId, field);
                break;
                }
        }

        /// <summary>
        /// An auto_id of 0 produces an empty message body, which decodes back to 0 on a fresh
        /// object.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(auto_id != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(auto_id, writer);
            }
        }
    }

        /// <summary>
        /// Provides field-by-field copy and merge for AuctionItem. Neither method touches extend or
        /// MsgId.
        /// </summary>
        public class AuctionItemHelper
            {
                /// <summary>
                /// Overwrites all eleven fields unconditionally, including zeros and empty strings.
                /// The strings are assigned by reference, which is harmless because .NET strings
                /// are immutable.
                /// </summary>
                public static void Copy(AuctionItem dest , AuctionItem src)
                {
                    dest.itemid = src.itemid;
                    dest.price = src.price;
                    dest.num = src.num;
                    dest.saletime = src.saletime;
                    dest.endtime = src.endtime;
                    dest.key = src.key;
                    dest.cool_time = src.cool_time;
                    dest.auction_player_id = src.auction_player_id;
                    dest.guild_id = src.guild_id;
                    dest.is_in_world = src.is_in_world;
                    dest.guild_key = src.guild_key;
                }

                /// <summary>
                /// Only non-default source values overwrite the destination, so Merge can never
                /// clear a field. For example, dest {price 500, num 3} merged with src {price 0,
                /// num 7} becomes {price 500, num 7}.
                /// </summary>
                public static void Merge(AuctionItem dest , AuctionItem src)
                {
                    if (src.itemid != default(int))
                        dest.itemid = src.itemid;
                    if (src.price != default(int))
                        dest.price = src.price;
                    if (src.num != default(int))
                        dest.num = src.num;
                    if (src.saletime != default(int))
                        dest.saletime = src.saletime;
                    if (src.endtime != default(int))
                        dest.endtime = src.endtime;
                    // A null src.key is not equal to "", so a null key would be copied into
                    // dest.key.
                    if (src.key != "")
                        dest.key = src.key;
                    if (src.cool_time != default(uint))
                        dest.cool_time = src.cool_time;
                    if (src.auction_player_id != default(uint))
                        dest.auction_player_id = src.auction_player_id;
                    if (src.guild_id != default(uint))
                        dest.guild_id = src.guild_id;
                    if (src.is_in_world != default(uint))
                        dest.is_in_world = src.is_in_world;
                    if (src.guild_key != "")
                        dest.guild_key = src.guild_key;
                }
            }
    
        /// <summary>
        /// Provides copy and merge for SystemAuctionData, and both build independent element
        /// copies.
        /// </summary>
        public class SystemAuctionDataHelper
            {
                /// <summary>
                /// Deep-copies each element through AuctionItemHelper.Copy, so later edits to the
                /// src items do not reach dest. dest and src must be different objects: with the
                /// same instance, the Clear empties the list before the loop reads it, and the list
                /// ends up empty.
                /// </summary>
                public static void Copy(SystemAuctionData dest , SystemAuctionData src)
                {
                    dest.auction_list.Clear();
                    foreach(var srcauction_list in src.auction_list)
                    {
                        var newauction_list = new game_common.net_msg.AuctionItem();
                        AuctionItemHelper.Copy(newauction_list, srcauction_list);
                        dest.auction_list.Add(newauction_list);
                    };
                }

                /// <summary>
                /// Behaves exactly like Copy. The list is replaced rather than appended to, so
                /// merging a src that has an empty list empties dest.
                /// </summary>
                public static void Merge(SystemAuctionData dest , SystemAuctionData src)
                {
                    dest.auction_list.Clear();
                    foreach(var srcauction_list in src.auction_list)
                    {
                        var newauction_list = new game_common.net_msg.AuctionItem();
                        AuctionItemHelper.Copy(newauction_list, srcauction_list);
                        dest.auction_list.Add(newauction_list);
                    };
                }
            }
    
        /// <summary>
        /// The elements are immutable strings, so adding the same references produces an
        /// independent list.
        /// </summary>
        public class PlayerAuctionDataHelper
            {
                public static void Copy(PlayerAuctionData dest , PlayerAuctionData src)
                {
                    dest.auction_list.Clear();
                    foreach(var srcauction_list in src.auction_list)
                    {
                        dest.auction_list.Add(srcauction_list);
                    };
                }

                /// <summary>
                /// Replaces dest's list wholesale, just as Copy does, rather than combining the two
                /// lists.
                /// </summary>
                public static void Merge(PlayerAuctionData dest , PlayerAuctionData src)
                {
                    dest.auction_list.Clear();
                    foreach(var srcauction_list in src.auction_list)
                    {
                        dest.auction_list.Add(srcauction_list);
                    };
                }
            }
    
        /// <summary>
        /// Provides copy and merge for a single rank row.
        /// </summary>
        public class GuildAuctionPlayerRankHelper
            {
                public static void Copy(GuildAuctionPlayerRank dest , GuildAuctionPlayerRank src)
                {
                    dest.rank = src.rank;
                    dest.player_id = src.player_id;
                    dest.rate_value = src.rate_value;
                }

                /// <summary>
                /// A src rank of 0, a player_id of 0 or a rate_value of 0.0 (negative zero
                /// included) leaves the dest value unchanged.
                /// </summary>
                public static void Merge(GuildAuctionPlayerRank dest , GuildAuctionPlayerRank src)
                {
                    if (src.rank != default(int))
                        dest.rank = src.rank;
                    if (src.player_id != default(uint))
                        dest.player_id = src.player_id;
                    if (src.rate_value != default(float))
                        dest.rate_value = src.rate_value;
                }
            }
    
        /// <summary>
        /// Provides copy and merge for a single money entry.
        /// </summary>
        public class GuildAuctionMoneyHelper
            {
                public static void Copy(GuildAuctionMoney dest , GuildAuctionMoney src)
                {
                    dest.money_type = src.money_type;
                    dest.num = src.num;
                }

                /// <summary>
                /// A src money_type of 0 or a src num of 0 never overwrites dest.
                /// </summary>
                public static void Merge(GuildAuctionMoney dest , GuildAuctionMoney src)
                {
                    if (src.money_type != default(int))
                        dest.money_type = src.money_type;
                    if (src.num != default(uint))
                        dest.num = src.num;
                }
            }
    
        /// <summary>
        /// Copies GuildAuctionData by deep-copying both lists through the element helpers and
        /// copying the scalars.
        /// </summary>
        public class GuildAuctionDataHelper
            {
                /// <summary>
                /// Both lists are rebuilt from fresh element copies, and the three scalars are
                /// copied even when they are zero. The same-instance caveat from
                /// SystemAuctionDataHelper.Copy applies here too.
                /// </summary>
                public static void Copy(GuildAuctionData dest , GuildAuctionData src)
                {
                    dest.rank_list.Clear();
                    foreach(var srcrank_list in src.rank_list)
                    {
                        var newrank_list = new game_common.net_msg.GuildAuctionPlayerRank();
                        GuildAuctionPlayerRankHelper.Copy(newrank_list, srcrank_list);
                        dest.rank_list.Add(newrank_list);
                    };
                    dest.money_list.Clear();
                    foreach(var srcmoney_list in src.money_list)
                    {
                        var newmoney_list = new game_common.net_msg.GuildAuctionMoney();
                        GuildAuctionMoneyHelper.Copy(newmoney_list, srcmoney_list);
                        dest.money_list.Add(newmoney_list);
                    };
                    dest.auto_uid = src.auto_uid;
                    dest.mail_id = src.mail_id;
                    dest.item_count = src.item_count;
                }

                /// <summary>
                /// Mixes two rules: both lists are replaced wholesale, while the scalars are
                /// overwritten only when the src value is nonzero. For example, a src with an empty
                /// money_list and mail_id 0 empties dest.money_list but keeps dest.mail_id.
                /// </summary>
                public static void Merge(GuildAuctionData dest , GuildAuctionData src)
                {
                    dest.rank_list.Clear();
                    foreach(var srcrank_list in src.rank_list)
                    {
                        var newrank_list = new game_common.net_msg.GuildAuctionPlayerRank();
                        GuildAuctionPlayerRankHelper.Copy(newrank_list, srcrank_list);
                        dest.rank_list.Add(newrank_list);
                    };
                    dest.money_list.Clear();
                    foreach(var srcmoney_list in src.money_list)
                    {
                        var newmoney_list = new game_common.net_msg.GuildAuctionMoney();
                        GuildAuctionMoneyHelper.Copy(newmoney_list, srcmoney_list);
                        dest.money_list.Add(newmoney_list);
                    };
                    if (src.auto_uid != default(uint))
                        dest.auto_uid = src.auto_uid;
                    if (src.mail_id != default(uint))
                        dest.mail_id = src.mail_id;
                    if (src.item_count != default(uint))
                        dest.item_count = src.item_count;
                }
            }
    
        /// <summary>
        /// Provides copy and merge for the global counter.
        /// </summary>
        public class SysAuctionGlobalDataHelper
            {
                public static void Copy(SysAuctionGlobalData dest , SysAuctionGlobalData src)
                {
                    dest.auto_id = src.auto_id;
                }

                /// <summary>
                /// A src auto_id of 0 cannot reset dest. Only Copy can set the counter back to
                /// zero.
                /// </summary>
                public static void Merge(SysAuctionGlobalData dest , SysAuctionGlobalData src)
                {
                    if (src.auto_id != default(uint))
                        dest.auto_id = src.auto_id;
                }
            }


    /// <summary>
    /// Collects the MsgFactory registrations for the auction request and response messages.
    /// </summary>
    public class AuctionMsg_register {
        /// <summary>
        /// Passes each listed type to MsgFactory.RegCreator together with a numeric id. The eleven
        /// calls cover five MsgRequest types and six MsgResponse types.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestGuildAuctionList>(3963820700u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestWorldAuctionList>(8634842u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestSelfAuctionList>(3095785178u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestBidAuctionItem>(2602986182u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestBuyAuctionItem>(657234421u);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseGuildAuctionList>(3641826060u);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseWorldAuctionList>(902889546u);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseSelfAuctionList>(1609336050u);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseBidAuctionItem>(1247888840u);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseBuyAuctionItem>(4134254331u);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseAuctionNoticeUpdate>(1566625345u);
        }
    }
}
