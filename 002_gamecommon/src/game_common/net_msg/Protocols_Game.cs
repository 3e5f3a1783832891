#pragma warning disable 0162
using ProtoBuf;
using System;
using System.Collections.Generic;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    /// <summary>
    /// 通知长连接需要断开
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name = @"MsgPlayerCloseClient")]
    public class MsgPlayerCloseClient : Msg
    {
        /// <summary>
        /// Every instance gets the same MsgId. Read passes this value to each LuaProtoUtility call,
        /// so it has to be set before Read runs, and the constructor makes sure of that.
        /// </summary>
        public MsgPlayerCloseClient()
        {
            // The number is stored as-is and is never computed; it is cast to uint because MsgId
            // is compared and passed as that type.
            MsgId = (uint)2608117278;
        }

        /// <summary>
        /// Tag 1 here must match case 1 in Read and the header number in Write, because those
        /// methods encode by hand and never read this attribute. A value of 0 is never written, so
        /// a receiver cannot tell 0 apart from an absent field.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int playerid;

        /// <summary> lua扩展table </summary>
        public LuaTable extend = null;
        /// <summary>
        /// Decodes fields until ReadFieldHeader returns 0 at the end of the message. Fields missing
        /// from the stream keep whatever value the instance already held, so a reused object is
        /// merged into rather than reset; only extend is cleared first.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            // Clearing extend keeps unknown fields from an earlier Read out of this one. The table
            // is created again only if this message carries a tag that has no case.
            extend = null;

            int id;
            // Each pass reads one field header; ReadFieldHeader returns the tag number and leaves
            // the reader positioned at that field's payload.
            while ((id = reader.ReadFieldHeader()) > 0)
            {
                switch (id)
                {
                    case 1:
                        // Reads a varint as a signed 32-bit value. If tag 1 appears twice, the
                        // second value overwrites the first, because each pass simply assigns.
                        playerid = reader.ReadInt32();
                        break;
                    // Any tag without a case, for example a tag 2 sent by a peer with a longer
                    // schema, is handed to LuaProtoUtility.ReadFieldItem instead of being dropped.
                    // The loop relies on that call to consume the field's payload before the next
                    // ReadFieldHeader.
                    default:
                        {
                            // The Lua environment is looked up only when an unknown tag appears,
                            // so a message that carries only known tags decodes without touching
                            // LuaManager.
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            // The table is created at most once per Read and is then reused for
                            // every later unknown tag in the same message.
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            // Receives the Lua state, the reader, the translator, the target
                            // table, the MsgId and the tag number, so it has what it needs to
                            // decode this one field into extend.
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, id);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Emits only non-default fields, so when playerid is 0 the body is empty. For playerid 5
        /// the bytes are 0x08 (tag 1 shifted left 3, ORed with varint wire type 0) and then 0x05.
        /// Nothing in extend is ever written back out.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (playerid != default(int))
            {
                // The header has to come before the value and must use wire type Variant, which
                // matches the ReadInt32 in case 1.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(playerid, writer);
            }
        }
    }


    /// <summary>
    /// 玩家公会上线通知
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name = @"MsgPlayerOnlineData")]
    public class MsgPlayerOnlineData : Msg
    {
        /// <summary>
        /// This class has its own fixed MsgId, and Read passes it to LuaProtoUtility when it meets
        /// an unknown tag.
        /// </summary>
        public MsgPlayerOnlineData()
        {
            MsgId = (uint)3930067062;
        }

        [ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int playerid;

        /// <summary>
        /// Defaults to the empty string rather than null. Write compares against "", so an empty
        /// name is left out, and Read overwrites it only when tag 2 is present.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string name = "";

        [ProtoMember(3, IsRequired = false, Name = @"career", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int career;

        /// <summary>
        /// The order of the attributes differs from the neighbouring fields but has no effect. Only
        /// tag number 4 matters, and it must match case 4 in Read and header 4 in Write.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"modelid", DataFormat = DataFormat.TwosComplement)]
        public int modelid;

        [ProtoMember(5, IsRequired = false, Name = @"fightpoint", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int fightpoint;

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(6, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public int level;

        /// <summary>
        /// Stored as a signed 32-bit int with plain varint encoding. Under standard protobuf rules
        /// a negative value takes ten bytes on the wire, while non-negative values take one to
        /// five.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"logintime", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int logintime;

        [ProtoMember(8, IsRequired = false, Name = @"guildid", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int guildid;

        [ProtoMember(9, IsRequired = false, Name = @"guildname", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string guildname = "";
        /// <summary> lua扩展table </summary>
        public LuaTable extend = null;
        /// <summary>
        /// Tags 1 to 9 map to fields and any other tag goes to the Lua table. Because every case
        /// assigns, a repeated scalar tag leaves the last value received.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;

            int id;
            while ((id = reader.ReadFieldHeader()) > 0)
            {
                switch (id)
                {
                    case 1:
                        playerid = reader.ReadInt32();
                        break;
                    case 2:
                        // ReadString reads a length-prefixed UTF-8 payload, so the sender must use
                        // the String wire type for tag 2, as Write does.
                        name = reader.ReadString();
                        break;
                    case 3:
                        career = reader.ReadInt32();
                        break;
                    case 4:
                        modelid = reader.ReadInt32();
                        break;
                    case 5:
                        fightpoint = reader.ReadInt32();
                        break;
                    case 6:
                        level = reader.ReadInt32();
                        break;
                    case 7:
                        logintime = reader.ReadInt32();
                        break;
                    case 8:
                        guildid = reader.ReadInt32();
                        break;
                    case 9:
                        guildname = reader.ReadString();
                        break;
                    // Tags outside 1 to 9, such as 10, end up here and are kept in extend rather
                    // than discarded.
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, id);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Writes tags 1 to 9 in ascending order and skips zeros and empty strings. Example: if
        /// name "ab" is the only field set, the output is 0x12 (tag 2 shifted left 3, ORed with
        /// wire type 2), the length 0x02, and then the two bytes of the string.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (playerid != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(playerid, writer);
            }
            // The comparison is only against the empty string, so a name made of spaces is still
            // sent.
            if (name != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(name, writer);
            }
            if (career != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(career, writer);
            }
            if (modelid != default(int))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(modelid, writer);
            }
            if (fightpoint != default(int))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(fightpoint, writer);
            }
            if (level != default(int))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(level, writer);
            }
            if (logintime != default(int))
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(logintime, writer);
            }
            // guildid and guildname are tested separately, so either one can go out without the
            // other; a player with id 0 and an empty name produces no guild fields at all.
            if (guildid != default(int))
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt32(guildid, writer);
            }
            if (guildname != "")
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                ProtoWriter.WriteString(guildname, writer);
            }
        }
    }


    /// <summary>
    /// 玩家基本信息
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name = @"PlayerBasicInfo")]
    public class PlayerBasicInfo : Msg
    {
        /// <summary>
        /// Fixed MsgId for this message. It is also the value passed to LuaProtoUtility when an
        /// unrecognised tag arrives.
        /// </summary>
        public PlayerBasicInfo()
        {
            MsgId = (uint)1691630702;
        }

        /// <summary>
        /// Unlike the int playerid in MsgPlayerCloseClient and MsgPlayerOnlineData, this one is
        /// unsigned and read with ReadUInt32, so values above int.MaxValue survive. Copying between
        /// the classes needs an explicit cast.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
        public uint playerid;

        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string name = "";

        /// <summary>
        /// level is also unsigned here, while MsgPlayerOnlineData holds it as int, so the same
        /// number can be encoded differently by the two messages once it exceeds int.MaxValue.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public uint level;

        [ProtoMember(4, IsRequired = false, Name = @"career", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int career;

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(5, IsRequired = false, Name = @"modelid", DataFormat = DataFormat.TwosComplement)]
        public int modelid;

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(6, IsRequired = false, Name = @"fightpoint", DataFormat = DataFormat.TwosComplement)]
        public int fightpoint;

        [ProtoMember(7, IsRequired = false, Name = @"guildid", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int guildid;

        [ProtoMember(8, IsRequired = false, Name = @"guildname", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string guildname = "";

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(9, IsRequired = false, Name = @"contribution", DataFormat = DataFormat.TwosComplement)]
        public int contribution;

        [ProtoMember(10, IsRequired = false, Name = @"weekcontribution", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int weekcontribution;

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(11, IsRequired = false, Name = @"totalcontribution", DataFormat = DataFormat.TwosComplement)]
        public int totalcontribution;

        [ProtoMember(12, IsRequired = false, Name = @"logouttime", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int logouttime;

        [ProtoMember(13, IsRequired = false, Name = @"logintime", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int logintime;

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(14, IsRequired = false, Name = @"sex", DataFormat = DataFormat.TwosComplement)]
        public int sex;

        /// <summary>
        /// Null means absent. Write skips tag 15 when this is null, and Read creates a DyeData only
        /// when tag 15 arrives.
        /// </summary>
        [ProtoMember(15, IsRequired = false, Name = @"dyedata", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(DyeData))]
        public DyeData dyedata = null;

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(16, IsRequired = false, Name = @"show_home", DataFormat = DataFormat.TwosComplement)]
        public int show_home;

        [ProtoMember(17, IsRequired = false, Name = @"head_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int head_id;

        /// <summary>
        /// Tag numbers jump from 17 to 36. Numbers 18 to 35 have no case in Read, so if a peer
        /// sends them they go to the Lua extension branch.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(36, IsRequired = false, Name = @"transfer_level", DataFormat = DataFormat.TwosComplement)]
        public int transfer_level;

        [ProtoMember(37, IsRequired = false, Name = @"mate_name", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string mate_name = "";

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(38, IsRequired = false, Name = @"title_id", DataFormat = DataFormat.TwosComplement)]
        public int title_id;

        /// <summary>
        /// Follows the same null-means-absent rule as dyedata, carried under tag 39.
        /// </summary>
        [ProtoMember(39, IsRequired = false, Name = @"using_fashion_data", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(UsingFashionData))]
        public UsingFashionData using_fashion_data = null;

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(40, IsRequired = false, Name = @"wing_id", DataFormat = DataFormat.TwosComplement)]
        public int wing_id;

        [ProtoMember(41, IsRequired = false, Name = @"combat", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int combat;
        /// <summary> lua扩展table </summary>
        public LuaTable extend = null;
        /// <summary>
        /// Handles tags 1 to 17 and 36 to 41. The nested messages at 15 and 39 are read between
        /// StartSubItem and EndSubItem, which limits the nested Read to the length-prefixed bytes
        /// of that field.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;

            int id;
            while ((id = reader.ReadFieldHeader()) > 0)
            {
                switch (id)
                {
                    case 1:
                        playerid = reader.ReadUInt32();
                        break;
                    case 2:
                        name = reader.ReadString();
                        break;
                    case 3:
                        level = reader.ReadUInt32();
                        break;
                    case 4:
                        career = reader.ReadInt32();
                        break;
                    case 5:
                        modelid = reader.ReadInt32();
                        break;
                    case 6:
                        fightpoint = reader.ReadInt32();
                        break;
                    case 7:
                        guildid = reader.ReadInt32();
                        break;
                    case 8:
                        guildname = reader.ReadString();
                        break;
                    case 9:
                        contribution = reader.ReadInt32();
                        break;
                    case 10:
                        weekcontribution = reader.ReadInt32();
                        break;
                    case 11:
                        totalcontribution = reader.ReadInt32();
                        break;
                    case 12:
                        logouttime = reader.ReadInt32();
                        break;
                    case 13:
                        logintime = reader.ReadInt32();
                        break;
                    case 14:
                        sex = reader.ReadInt32();
                        break;
                    case 15:
                        // StartSubItem reads the length prefix and bounds the reader to that many
                        // bytes, so the nested read sees the end of the sub-message instead of
                        // running into the parent's remaining fields.
                        SubItemToken subItem15 = ProtoReader.StartSubItem(reader);
                        // An existing dyedata object is passed to Read again rather than replaced,
                        // so a second tag 15 in the same stream is read into the same instance.
                        if (dyedata == null)
                        {
                            dyedata = new DyeData();
                        }
                        dyedata.Read(reader);
                        // Must be called with the token returned by the matching StartSubItem,
                        // after the nested read. It restores the parent's bounds so the outer loop
                        // can read the next header.
                        ProtoReader.EndSubItem(subItem15, reader);
                        break;
                    case 16:
                        show_home = reader.ReadInt32();
                        break;
                    case 17:
                        head_id = reader.ReadInt32();
                        break;
                    case 36:
                        transfer_level = reader.ReadInt32();
                        break;
                    case 37:
                        mate_name = reader.ReadString();
                        break;
                    case 38:
                        title_id = reader.ReadInt32();
                        break;
                    case 39:
                        // Uses the same framing as tag 15. The header for 39 takes two bytes, 0xBA
                        // 0x02, because (39 shifted left 3) ORed with 2 is 314, which needs two
                        // varint bytes.
                        SubItemToken subItem39 = ProtoReader.StartSubItem(reader);
                        if (using_fashion_data == null)
                        {
                            using_fashion_data = new UsingFashionData();
                        }
                        using_fashion_data.Read(reader);
                        ProtoReader.EndSubItem(subItem39, reader);
                        break;
                    case 40:
                        wing_id = reader.ReadInt32();
                        break;
                    case 41:
                        combat = reader.ReadInt32();
                        break;
                    // Besides tags wholly unknown to this class, this branch also catches the gap
                    // 18 to 35, and it fills extend the same way as the other messages.
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, id);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Writes tags in ascending order, including the jump from 17 to 36. For transfer_level 3
        /// the header is 0xA0 0x02 (36 shifted left 3 gives 288) and is followed by 0x03.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (playerid != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(playerid, writer);
            }
            if (name != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(name, writer);
            }
            if (level != default(uint))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(level, writer);
            }
            if (career != default(int))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(career, writer);
            }
            if (modelid != default(int))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(modelid, writer);
            }
            if (fightpoint != default(int))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(fightpoint, writer);
            }
            if (guildid != default(int))
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(guildid, writer);
            }
            if (guildname != "")
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                ProtoWriter.WriteString(guildname, writer);
            }
            if (contribution != default(int))
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(contribution, writer);
            }
            if (weekcontribution != default(int))
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteInt32(weekcontribution, writer);
            }
            if (totalcontribution != default(int))
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteInt32(totalcontribution, writer);
            }
            if (logouttime != default(int))
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteInt32(logouttime, writer);
            }
            if (logintime != default(int))
            {
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
                ProtoWriter.WriteInt32(logintime, writer);
            }
            if (sex != default(int))
            {
                ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
                ProtoWriter.WriteInt32(sex, writer);
            }
            // Embedded messages go out as wire type String, which means length-delimited.
            // StartSubItem opens the frame, and EndSubItem closes it once dyedata.Write has
            // written the body, so that the length prefix covers exactly those bytes.
            if (dyedata != null)
            {
                ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
                SubItemToken token15 = ProtoWriter.StartSubItem(dyedata, writer);
                dyedata.Write(writer);
                ProtoWriter.EndSubItem(token15, writer);
            }
            if (show_home != default(int))
            {
                ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
                ProtoWriter.WriteInt32(show_home, writer);
            }
            if (head_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
                ProtoWriter.WriteInt32(head_id, writer);
            }
            if (transfer_level != default(int))
            {
                ProtoWriter.WriteFieldHeader(36, WireType.Variant, writer);
                ProtoWriter.WriteInt32(transfer_level, writer);
            }
            if (mate_name != "")
            {
                ProtoWriter.WriteFieldHeader(37, WireType.String, writer);
                ProtoWriter.WriteString(mate_name, writer);
            }
            if (title_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(38, WireType.Variant, writer);
                ProtoWriter.WriteInt32(title_id, writer);
            }
            // Same framing as dyedata. When using_fashion_data is null, no tag 39 bytes are
            // written at all.
            if (using_fashion_data != null)
            {
                ProtoWriter.WriteFieldHeader(39, WireType.String, writer);
                SubItemToken token39 = ProtoWriter.StartSubItem(using_fashion_data, writer);
                using_fashion_data.Write(writer);
                ProtoWriter.EndSubItem(token39, writer);
            }
            if (wing_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(40, WireType.Variant, writer);
                ProtoWriter.WriteInt32(wing_id, writer);
            }
            if (combat != default(int))
            {
                ProtoWriter.WriteFieldHeader(41, WireType.Variant, writer);
                ProtoWriter.WriteInt32(combat, writer);
            }
        }
    }


    /// <summary>
    /// 重复通用数据
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name = @"OfflineRepeatedData")]
    public class OfflineRepeatedData : Msg
    {
        /// <summary>
        /// Besides being sent on its own as a Msg, instances appear as the elements of
        /// PlayerOfflineSaveOpData.repeated1, where Read and Write are called between sub-item
        /// markers.
        /// </summary>
        public OfflineRepeatedData()
        {
            MsgId = (uint)4175764299;
        }

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"iparam1", DataFormat = DataFormat.TwosComplement)]
        public int iparam1;

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"iparam2", DataFormat = DataFormat.TwosComplement)]
        public int iparam2;

        [ProtoMember(3, IsRequired = false, Name = @"iparam3", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iparam3;

        [ProtoMember(4, IsRequired = false, Name = @"sparam1", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string sparam1 = "";
        /// <summary> lua扩展table </summary>
        public LuaTable extend = null;
        /// <summary>
        /// Tags 1 to 4 fill the generic int and string slots, and anything else goes to Lua. When
        /// this runs as a list element, the parent's StartSubItem has already bounded the reader,
        /// so the loop stops at the element's end.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;

            int id;
            while ((id = reader.ReadFieldHeader()) > 0)
            {
                switch (id)
                {
                    case 1:
                        iparam1 = reader.ReadInt32();
                        break;
                    case 2:
                        iparam2 = reader.ReadInt32();
                        break;
                    case 3:
                        iparam3 = reader.ReadInt32();
                        break;
                    case 4:
                        sparam1 = reader.ReadString();
                        break;
                    // An unknown tag inside a list element fills that element's own extend table,
                    // not the parent's.
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, id);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Example: iparam1 7 together with sparam1 "x" produces 0x08 0x07 0x12 0x01 0x78. An
        /// element whose slots are all default writes zero bytes, and the parent then frames it as
        /// an entry of length zero.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (iparam1 != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(iparam1, writer);
            }
            if (iparam2 != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(iparam2, writer);
            }
            if (iparam3 != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(iparam3, writer);
            }
            if (sparam1 != "")
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(sparam1, writer);
            }
        }
    }


    /// <summary>
    /// 离线保存通用协议
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name = @"PlayerOfflineSaveOpData")]
    public class PlayerOfflineSaveOpData : Msg
    {
        /// <summary>
        /// Fixed MsgId for this message. The nested OfflineRepeatedData elements keep their own,
        /// different MsgId, which is what their Read passes to Lua.
        /// </summary>
        public PlayerOfflineSaveOpData()
        {
            MsgId = (uint)2646300709;
        }

        /// <summary>
        /// type is an ordinary int under tag 1. The code attaches no rule to it, and the same
        /// encoding and skip-if-zero treatment apply as for the iparam slots.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type;

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"iparam1", DataFormat = DataFormat.TwosComplement)]
        public int iparam1;

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"iparam2", DataFormat = DataFormat.TwosComplement)]
        public int iparam2;

        [ProtoMember(4, IsRequired = false, Name = @"iparam3", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iparam3;

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(5, IsRequired = false, Name = @"iparam4", DataFormat = DataFormat.TwosComplement)]
        public int iparam4;

        [ProtoMember(6, IsRequired = false, Name = @"iparam5", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iparam5;

        [ProtoMember(7, IsRequired = false, Name = @"sparam1", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string sparam1 = "";

        [ProtoMember(8, IsRequired = false, Name = @"sparam2", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string sparam2 = "";

        [ProtoMember(9, IsRequired = false, Name = @"sparam3", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string sparam3 = "";

        [ProtoMember(10, IsRequired = false, Name = @"sparam4", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string sparam4 = "";

        /// <summary>
        /// Has no IsRequired or DefaultValue attribute and starts as an empty list. Write emits one
        /// tag 11 entry per element, so an empty list writes nothing.
        /// </summary>
        [ProtoMember(11, Name = @"repeated1", DataFormat = DataFormat.Default)]
        public List<OfflineRepeatedData> repeated1 = new List<OfflineRepeatedData>();
        /// <summary> lua扩展table </summary>
        public LuaTable extend = null;
        /// <summary>
        /// Reads the scalar tags 1 to 10 like the other messages. Tag 11 starts a loop that
        /// collects consecutive list entries, and every other tag goes to Lua.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;

            int id;
            while ((id = reader.ReadFieldHeader()) > 0)
            {
                switch (id)
                {
                    case 1:
                        type = reader.ReadInt32();
                        break;
                    case 2:
                        iparam1 = reader.ReadInt32();
                        break;
                    case 3:
                        iparam2 = reader.ReadInt32();
                        break;
                    case 4:
                        iparam3 = reader.ReadInt32();
                        break;
                    case 5:
                        iparam4 = reader.ReadInt32();
                        break;
                    case 6:
                        iparam5 = reader.ReadInt32();
                        break;
                    case 7:
                        sparam1 = reader.ReadString();
                        break;
                    case 8:
                        sparam2 = reader.ReadString();
                        break;
                    case 9:
                        sparam3 = reader.ReadString();
                        break;
                    case 10:
                        sparam4 = reader.ReadString();
                        break;
                    case 11:
                        // Stores the current field number so that TryReadFieldHeader below keeps
                        // taking only entries with that same tag.
                        int filedId11 = reader.FieldNumber;
                        // The list is cleared when a tag 11 entry is met, so elements the object
                        // held before this Read are dropped instead of appended to.
                        repeated1.Clear();
                        // A do-while is used because ReadFieldHeader has already consumed the
                        // first element's header. Each further element is taken only if
                        // TryReadFieldHeader finds tag 11 next; otherwise the outer loop resumes
                        // with the next header.
                        do
                        {
                            OfflineRepeatedData v11 = default(OfflineRepeatedData);
                            SubItemToken subItem11 = ProtoReader.StartSubItem(reader);
                            // A new element is made for each entry, so list items never share
                            // fields or extend tables.
                            v11 = new OfflineRepeatedData();
                            v11.Read(reader);
                            repeated1.Add(v11);
                            // Closes the element's frame after it is added. The token must match
                            // the StartSubItem above, or the parent's bounds are not restored.
                            ProtoReader.EndSubItem(subItem11, reader);
                        } while (reader.TryReadFieldHeader(filedId11));

                        break;
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, id);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// The scalar tags 1 to 10 come first, followed by every list element as its own tag 11
        /// entry. Example: two elements give 0x5A, length, bytes, 0x5A, length, bytes, which Read
        /// gathers back through its do-while.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (type != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(type, writer);
            }
            if (iparam1 != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(iparam1, writer);
            }
            if (iparam2 != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(iparam2, writer);
            }
            if (iparam3 != default(int))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(iparam3, writer);
            }
            if (iparam4 != default(int))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(iparam4, writer);
            }
            if (iparam5 != default(int))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(iparam5, writer);
            }
            if (sparam1 != "")
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoWriter.WriteString(sparam1, writer);
            }
            if (sparam2 != "")
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                ProtoWriter.WriteString(sparam2, writer);
            }
            if (sparam3 != "")
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                ProtoWriter.WriteString(sparam3, writer);
            }
            if (sparam4 != "")
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                ProtoWriter.WriteString(sparam4, writer);
            }
            // A null list and an empty list both produce no tag 11 output; only a list with
            // elements writes anything.
            if (repeated1 != null)
            {
                List<OfflineRepeatedData> list = repeated1;
                // Elements are written in list order and Read adds them in the order they arrive,
                // so the index of each element is the same after a round trip.
                foreach (OfflineRepeatedData msg in list)
                {
                    // Each element repeats the header because message-typed repeated fields use
                    // this unpacked form, with 0x5A being (11 shifted left 3) ORed with wire type
                    // 2.
                    ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(msg, writer);
                    msg.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }

}
