/*
 * Registers the chat message types with MsgFactory and defines two of them. ChatVoice holds a
 * string, a float and an int; FuncChatData adds repeated int and string parameters to several
 * scalars. Both follow the same pattern. The constructor sets MsgId to the id passed to
 * RegCreator, and Read walks the field headers, routing unknown numbers to LuaProtoUtility with a
 * Lua table in extend created on first use. Write emits the declared fields in field-number order
 * and skips scalars equal to their defaults. FuncChatData's reader accepts field 4 both packed and
 * unpacked, while its writer always produces the unpacked form.
 */
#pragma warning disable CS1591
namespace game_common.net_msg
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using XLua;

    public class Chat_register
    {
        /// <summary>
        /// Pairs each type with its numeric id. For ChatVoice and FuncChatData, the ids match the
        /// MsgId their constructors assign.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<ChatVoice>(843100663);
            MsgFactory.RegCreator<FuncChatData>(4021396667);
            MsgFactory.RegCreator<ChatLinkRequest>(1845645358);
            MsgFactory.RegCreator<MsgWorldChatRequest>(584703564);
            MsgFactory.RegCreator<MsgGuildChatRequest>(3457746186);
            MsgFactory.RegCreator<MsgSceneChatRequest>(1268470951);
            MsgFactory.RegCreator<MsgPrivateChatRequest>(552669176);
            MsgFactory.RegCreator<MsgTeamChatRequest>(883443384);
            MsgFactory.RegCreator<MsgSmallLoudspeakerChatRequest>(4276036288);
            MsgFactory.RegCreator<MsgBigLoudspeakerChatRequest>(1689889351);
            MsgFactory.RegCreator<MsgCrossServerBigLoudspeakerChatRequest>(97732416);
            MsgFactory.RegCreator<MsgCampChatRequest>(4201253919);
            MsgFactory.RegCreator<MsgGMOrderChatRequest>(1265410925);
            MsgFactory.RegCreator<MsgSystemResponse>(1496014609);
            MsgFactory.RegCreator<ChatItemInfo>(2323624433);
            MsgFactory.RegCreator<RedPacketInfo>(1298055134);
            MsgFactory.RegCreator<PositionInfo>(1491897753);
            MsgFactory.RegCreator<MsgPushChatResponse>(2447251779);
            MsgFactory.RegCreator<MsgPushPrivateChatResponse>(3316275812);
            MsgFactory.RegCreator<MsgGMOrderResult>(2304574368);
            MsgFactory.RegCreator<MsgVoiceChatServerInfo>(3879385046);
            MsgFactory.RegCreator<MsgRequestLeaveMsg>(265673516);
            MsgFactory.RegCreator<MsgRequestServerSaveMsg>(186284258);
            MsgFactory.RegCreator<MsgServerSaveMsgResponse>(3328819854);
            MsgFactory.RegCreator<MsgRequestReportPlayer>(3372010479);
            MsgFactory.RegCreator<MsgResponseReportPlayer>(965415860);
        }
    }

    // Msg:ChatVoice
    [global::ProtoBuf.ProtoContract(Name = @"ChatVoice")]
    [global::System.SerializableAttribute]
    public class ChatVoice : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Lua table for field numbers that Read does not declare. It is null until the first such
        /// field and is not written by Write.
        /// </summary>
        public XLua.LuaTable extend;

        public ChatVoice()
        {
            MsgId = 843100663;
        }

        /// <summary>
        /// Starts as an empty string, which matches DefaultValue and the test in Write that omits
        /// an empty voiceid.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"voiceid", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string voiceid = "";

        /// <summary>
        /// FixedSize means a four-byte Fixed32 value on the wire, read back with ReadSingle, rather
        /// than a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"voicetime", DataFormat = global::ProtoBuf.DataFormat.FixedSize), DefaultValue(default(float))]
        public float voicetime;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"voicetype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int voicetype;

        /// <summary>
        /// Reads fields 1 to 3 in whatever order they arrive. Fields that are absent keep their
        /// current values, because only extend is cleared first.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        voiceid = reader.ReadString();
                        break;
                    case 2:
                        voicetime = reader.ReadSingle();
                        break;
                    case 3:
                        voicetype = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;

                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldNumber);

                        break;
                }
            }
        }

        /// <summary>
        /// A field is written only if it differs from its default: an empty voiceid, a voicetime of
        /// exactly 0 and a voicetype of 0 are all left off.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (voiceid != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(voiceid, writer);
            }
            // The comparison is exact, so a very small duration such as 0.001 is still written,
            // while 0.0 is not.
            if (voicetime != default(float))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(voicetime, writer);
            }
            if (voicetype != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(voicetype, writer);
            }
        }
    }

    // Msg:FuncChatData
    [global::ProtoBuf.ProtoContract(Name = @"FuncChatData")]
    [global::System.SerializableAttribute]
    public class FuncChatData : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public FuncChatData()
        {
            MsgId = 4021396667;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"msgtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int msgtype;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"msgid", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string msgid = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"operationtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int operationtype;

        /// <summary>
        /// Repeated int field 4. Write sends one varint entry per element, while Read also accepts
        /// the packed form.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"paramint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> paramint = new List<int>();

        /// <summary>
        /// Repeated string field 5; each element is its own length-delimited entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"paramstring", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> paramstring = new List<string>();

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint playerid;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"isfinish", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int isfinish;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"ishelp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ishelp;

        /// <summary>
        /// Reads fields 1 to 8 in any order. Each repeated field is gathered as a run of
        /// consecutive entries with the same number.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        msgtype = reader.ReadInt32();
                        break;
                    case 2:
                        msgid = reader.ReadString();
                        break;
                    case 3:
                        operationtype = reader.ReadInt32();
                        break;
                    case 4:
                        // The wire type tells the two encodings apart. A varint header means one
                        // value per header (unpacked); a length-delimited header means a packed
                        // block of varints.
                        if (reader.WireType != global::ProtoBuf.WireType.String)
                        {
                            // Saves field 4 so that TryReadFieldHeader can consume further field-4
                            // headers that follow directly. For example, three unpacked entries 5,
                            // 7 and 9 are all added in this one loop.
                            var num_paramint = reader.FieldNumber;
                            do
                            {
                                paramint.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(num_paramint));
                        }
                        else
                        {
                            // In the packed form, StartSubItem limits the reader to the block's
                            // length, and HasSubValue reports whether another varint remains
                            // inside it. A block holding 1, 2 and 3 adds three items before
                            // EndSubItem returns to the outer message.
                            var token_paramint = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                paramint.Add(reader.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token_paramint, reader);
                        }

                        break;
                    case 5:
                        // Collects consecutive field-5 entries, clearing the list before the run
                        // is read.
                        var num_paramstring = reader.FieldNumber;
                        paramstring.Clear();
                        do
                        {
                            paramstring.Add(reader.ReadString());
                        }
                        while (reader.TryReadFieldHeader(num_paramstring));

                        break;
                    case 6:
                        playerid = reader.ReadUInt32();
                        break;
                    case 7:
                        isfinish = reader.ReadInt32();
                        break;
                    case 8:
                        ishelp = reader.ReadInt32();
                        break;
                    // Any field number outside 1 to 8 goes to LuaProtoUtility.ReadFieldItem
                    // together with the extend table, which is created on first use.
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;

                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldNumber);

                        break;
                }
            }
        }

        /// <summary>
        /// Writes scalars only when they are non-default, and writes repeated lists element by
        /// element. A null list is skipped, and an empty list writes nothing.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (msgtype != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(msgtype, writer);
            }
            if (msgid != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(msgid, writer);
            }
            if (operationtype != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(operationtype, writer);
            }
            if (this.paramint != null)
            {
                foreach (var item_paramint in this.paramint)
                {
                    // Unpacked form: a separate field-4 header comes before every int, so [4, 8]
                    // becomes two header-value pairs.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item_paramint, writer);
                }
            }
            if (this.paramstring != null)
            {
                foreach (var item_paramstring in this.paramstring)
                {
                    // Every element is written, even an empty string, unlike the scalar msgid,
                    // which is skipped when empty.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(item_paramstring, writer);
                }
            }
            if (playerid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
            if (isfinish != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(isfinish, writer);
            }
            if (ishelp != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(ishelp, writer);
            }
        }
    }
}
