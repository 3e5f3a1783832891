/*
 * Declares the ranking messages and registers their ids with MsgFactory. Rank_register.Register
 * pairs each message type with a numeric id, and for the three types defined here that id equals
 * the MsgId their constructors set. PlayerRankingInfo is a flat record of varint integers, strings
 * and one byte array, RLAllPlayerInfoList wraps a repeated list of those records as
 * length-prefixed sub-messages, and PlayerRankingList holds three integers. Each Read stores known
 * field numbers in typed fields and hands the rest, with the reader, to LuaProtoUtility and a
 * lazily created extend table. Scalar fields are written only when they differ from their
 * defaults.
 */
namespace game_common.net_msg
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;

    public class Rank_register
    {
        /// <summary>
        /// Makes nine registrations, one message type per id.
        /// </summary>
        public static void Register()
        {
            // The first three ids repeat the constants assigned in the constructors below, so
            // changing one side alone would make the factory key and the instance's MsgId
            // disagree.
            MsgFactory.RegCreator<PlayerRankingInfo>(0x80644713);
            MsgFactory.RegCreator<RLAllPlayerInfoList>(0x761e036c);
            MsgFactory.RegCreator<PlayerRankingList>(0xf258e5c);
            MsgFactory.RegCreator<RLRankingListData>(0xe60c5977);
            MsgFactory.RegCreator<BaseRankingData>(0x971f4fc0);
            MsgFactory.RegCreator<RankingInfo>(0x483aa064);
            MsgFactory.RegCreator<RankingInfoList>(0xd4687dc9);
            MsgFactory.RegCreator<PetRankInfo>(0x4cce9a00);
            MsgFactory.RegCreator<CurrencyRankInfo>(0x55774f97);
        }
    }

    /// <summary>
    /// Flat record of one player's ranking entry: 23 fields numbered 1 to 24 with no field 9,
    /// mixing varint integers, strings and a byte array.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="PlayerRankingInfo"), Serializable]
    public class PlayerRankingInfo : Msg
    {
        [DefaultValue(0), ProtoBuf.ProtoMember(1, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="playerid")]
        public int playerid;
        /// <summary>
        /// String fields start as "" to match DefaultValue(""), which is also the value Write
        /// skips, so a fresh instance writes none of them.
        /// </summary>
        [ProtoBuf.ProtoMember(2, DataFormat=DataFormat.Default, IsRequired=false, Name="playername"), DefaultValue("")]
        public string playername = "";
        [DefaultValue(0), ProtoBuf.ProtoMember(3, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="playercareer")]
        public int playercareer;
        [ProtoBuf.ProtoMember(4, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="model_id"), DefaultValue(0)]
        public int model_id;
        [ProtoBuf.ProtoMember(5, DataFormat=DataFormat.Default, IsRequired=false, Name="pet_name"), DefaultValue("")]
        public string pet_name = "";
        [ProtoBuf.ProtoMember(6, DataFormat=DataFormat.Default, IsRequired=false, Name="master_name"), DefaultValue("")]
        public string master_name = "";
        [DefaultValue(0), ProtoBuf.ProtoMember(7, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="param1")]
        public int param1;
        /// <summary>
        /// Raw bytes; unlike the strings its default is null, and Write tests for null rather than
        /// for emptiness.
        /// </summary>
        [ProtoBuf.ProtoMember(8, DataFormat=DataFormat.Default, IsRequired=false, Name="petstrdata"), DefaultValue((string) null)]
        public byte[] petstrdata;
        /// <summary>
        /// Field numbers jump from 8 to 10; a field 9 arriving on the wire matches no case in Read
        /// and goes to extend.
        /// </summary>
        [DefaultValue(""), ProtoBuf.ProtoMember(10, DataFormat=DataFormat.Default, IsRequired=false, Name="mate_name")]
        public string mate_name = "";
        [ProtoBuf.ProtoMember(11, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="mate_id"), DefaultValue(0)]
        public int mate_id;
        [ProtoBuf.ProtoMember(12, DataFormat=DataFormat.Default, IsRequired=false, Name="yard_mate_name"), DefaultValue("")]
        public string yard_mate_name = "";
        [ProtoBuf.ProtoMember(13, DataFormat=DataFormat.Default, IsRequired=false, Name="home_mate_name"), DefaultValue("")]
        public string home_mate_name = "";
        [DefaultValue(0), ProtoBuf.ProtoMember(14, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="achieve_num_1")]
        public int achieve_num_1;
        [ProtoBuf.ProtoMember(15, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="achieve_num_2"), DefaultValue(0)]
        public int achieve_num_2;
        /// <summary>
        /// Numbers from here on are in hex: 0x10 is field 16, so achieve_num_1 through
        /// achieve_num_7 occupy fields 14 to 20.
        /// </summary>
        [ProtoBuf.ProtoMember(0x10, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="achieve_num_3"), DefaultValue(0)]
        public int achieve_num_3;
        [DefaultValue(0), ProtoBuf.ProtoMember(0x11, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="achieve_num_4")]
        public int achieve_num_4;
        [ProtoBuf.ProtoMember(0x12, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="achieve_num_5"), DefaultValue(0)]
        public int achieve_num_5;
        [ProtoBuf.ProtoMember(0x13, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="achieve_num_6"), DefaultValue(0)]
        public int achieve_num_6;
        [DefaultValue(0), ProtoBuf.ProtoMember(20, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="achieve_num_7")]
        public int achieve_num_7;
        [ProtoBuf.ProtoMember(0x15, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="vip"), DefaultValue(0)]
        public int vip;
        [ProtoBuf.ProtoMember(0x16, DataFormat=DataFormat.Default, IsRequired=false, Name="guild_name"), DefaultValue("")]
        public string guild_name = "";
        [DefaultValue(0), ProtoBuf.ProtoMember(0x17, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="transfer_level")]
        public int transfer_level;
        [DefaultValue(0), ProtoBuf.ProtoMember(0x18, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="sex")]
        public int sex;
        /// <summary>
        /// Holds unrecognised fields read from the stream; null until Read meets one, and never
        /// written back by Write.
        /// </summary>
        public LuaTable extend = null;

        public PlayerRankingInfo()
        {
            this.MsgId = 0x80644713;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Reset so unknown fields from a previous message do not survive reuse; typed fields
            // keep their old values when absent from the new stream.
            this.extend = null;
            int num;
            // The loop ends when ReadFieldHeader returns 0 at the end of the message or of the
            // enclosing sub-item.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.playerid = reader.ReadInt32();
                        break;

                    case 2:
                        // ReadString decodes a length-delimited UTF-8 value, while the integer
                        // cases use ReadInt32 to read a varint.
                        this.playername = reader.ReadString();
                        break;

                    case 3:
                        this.playercareer = reader.ReadInt32();
                        break;

                    case 4:
                        this.model_id = reader.ReadInt32();
                        break;

                    case 5:
                        this.pet_name = reader.ReadString();
                        break;

                    case 6:
                        this.master_name = reader.ReadString();
                        break;

                    case 7:
                        this.param1 = reader.ReadInt32();
                        break;

                    case 8:
                        // Replaces any earlier array held by petstrdata with the bytes of this
                        // length-delimited field.
                        this.petstrdata = reader.ReadBytes();
                        break;

                    case 10:
                        this.mate_name = reader.ReadString();
                        break;

                    case 11:
                        this.mate_id = reader.ReadInt32();
                        break;

                    case 12:
                        this.yard_mate_name = reader.ReadString();
                        break;

                    case 13:
                        this.home_mate_name = reader.ReadString();
                        break;

                    case 14:
                        this.achieve_num_1 = reader.ReadInt32();
                        break;

                    case 15:
                        this.achieve_num_2 = reader.ReadInt32();
                        break;

                    case 0x10:
                        this.achieve_num_3 = reader.ReadInt32();
                        break;

                    case 0x11:
                        this.achieve_num_4 = reader.ReadInt32();
                        break;

                    case 0x12:
                        this.achieve_num_5 = reader.ReadInt32();
                        break;

                    case 0x13:
                        this.achieve_num_6 = reader.ReadInt32();
                        break;

                    case 20:
                        this.achieve_num_7 = reader.ReadInt32();
                        break;

                    case 0x15:
                        this.vip = reader.ReadInt32();
                        break;

                    case 0x16:
                        this.guild_name = reader.ReadString();
                        break;

                    case 0x17:
                        this.transfer_level = reader.ReadInt32();
                        break;

                    case 0x18:
                        this.sex = reader.ReadInt32();
                        break;

                    // Catches every number without a case, including 9 and anything above 24; the
                    // extend table is created on the first such field and reused for the rest of
                    // this Read.
                    default:
                    {
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                        break;
                    }
                }
            }
            return;
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Fields are written in ascending number order, each only when it differs from its
            // default. Example: playerid 1001, playername "" and vip 3 write field 1 and field 21
            // (0x15) and nothing else.
            if (this.playerid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.playerid, writer);
            }
            // Compared with "" so an empty name is skipped, matching the reader's default for an
            // absent field.
            if (this.playername != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.playername, writer);
            }
            if (this.playercareer != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.playercareer, writer);
            }
            if (this.model_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.model_id, writer);
            }
            if (this.pet_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.pet_name, writer);
            }
            if (this.master_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.master_name, writer);
            }
            if (this.param1 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.param1, writer);
            }
            // A zero-length array is not null, so it is still written as field 8 with length 0,
            // unlike an empty string field.
            if (this.petstrdata != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteBytes(this.petstrdata, writer);
            }
            if (this.mate_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.mate_name, writer);
            }
            if (this.mate_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.mate_id, writer);
            }
            if (this.yard_mate_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.yard_mate_name, writer);
            }
            if (this.home_mate_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.home_mate_name, writer);
            }
            if (this.achieve_num_1 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.achieve_num_1, writer);
            }
            if (this.achieve_num_2 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.achieve_num_2, writer);
            }
            // 0x10 is field 16, the first achievement counter written with a hex number.
            if (this.achieve_num_3 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(0x10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.achieve_num_3, writer);
            }
            if (this.achieve_num_4 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(0x11, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.achieve_num_4, writer);
            }
            if (this.achieve_num_5 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(0x12, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.achieve_num_5, writer);
            }
            if (this.achieve_num_6 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(0x13, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.achieve_num_6, writer);
            }
            if (this.achieve_num_7 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.achieve_num_7, writer);
            }
            if (this.vip != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(0x15, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.vip, writer);
            }
            if (this.guild_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(0x16, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.guild_name, writer);
            }
            if (this.transfer_level != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(0x17, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.transfer_level, writer);
            }
            // sex, field 24 (0x18), is the last field written.
            if (this.sex != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(0x18, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.sex, writer);
            }
        }
    }

    /// <summary>
    /// Wraps a repeated list of PlayerRankingInfo in field 1; each entry is a length-prefixed
    /// sub-message encoded by that class's own Read and Write.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="RLAllPlayerInfoList"), Serializable]
    public class RLAllPlayerInfoList : Msg
    {
        [ProtoBuf.ProtoMember(1, DataFormat=DataFormat.Default, Name="players")]
        public List<PlayerRankingInfo> players = new List<PlayerRankingInfo>();
        public LuaTable extend = null;

        public RLAllPlayerInfoList()
        {
            this.MsgId = 0x761e036c;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // Only field 1 is known here; other numbers take the extend path below.
                if (num == 1)
                {
                    int num2 = reader.FieldNumber;
                    // Clearing at the start of a run makes Read replace, not extend, entries held
                    // by a reused instance.
                    this.players.Clear();
                    // StartSubItem bounds the nested Read by the entry's length prefix, so its
                    // header loop stops at the entry's end; TryReadFieldHeader(num2) then consumes
                    // the next header only if it is field 1 again. Example: four consecutive
                    // entries yield one Clear and four Adds, and a following header of another
                    // number ends the run and is handled by the outer loop.
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        PlayerRankingInfo item = new PlayerRankingInfo();
                        item.Read(reader);
                        this.players.Add(item);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    while (reader.TryReadFieldHeader(num2));
                }
                else
                {
                    LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (this.extend == null)
                    {
                        this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                }
            }
            return;
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            ProtoBuf.SubItemToken token;
            // A null or empty list writes nothing; both read back as an empty list.
            if (this.players != null)
            {
                using (List<PlayerRankingInfo>.Enumerator enumerator = this.players.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        PlayerRankingInfo current = enumerator.Current;
                        // String wire type marks a length-delimited value; StartSubItem and
                        // EndSubItem wrap the entry's fields with their length.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                        current.Write(writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Three varint integers in fields 1 to 3, with the same zero-skipping Write and Lua fallback
    /// as the other flat messages.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="PlayerRankingList"), Serializable]
    public class PlayerRankingList : Msg
    {
        [DefaultValue(0), ProtoBuf.ProtoMember(1, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="playerid")]
        public int playerid;
        [DefaultValue(0), ProtoBuf.ProtoMember(2, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="value")]
        public int value;
        [DefaultValue(0), ProtoBuf.ProtoMember(3, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="ontime")]
        public int ontime;
        public LuaTable extend = null;

        public PlayerRankingList()
        {
            this.MsgId = 0xf258e5c;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.playerid = reader.ReadInt32();
                        break;

                    case 2:
                        this.value = reader.ReadInt32();
                        break;

                    case 3:
                        this.ontime = reader.ReadInt32();
                        break;

                    // Numbers other than 1 to 3 go to the extend table, which is created on first
                    // use and reused for later unknown fields.
                    default:
                    {
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                        break;
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Example: playerid 7, value 0 and ontime 0 write only field 1; a reader then sees value
        /// and ontime at their default 0.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.playerid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.playerid, writer);
            }
            if (this.value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.value, writer);
            }
            if (this.ontime != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.ontime, writer);
            }
        }
    }
}
