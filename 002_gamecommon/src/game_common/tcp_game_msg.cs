/*
 * Defines guild-related network messages. Each one sets its MsgId in the constructor and converts
 * itself to and from protobuf wire format with protobuf-net's ProtoReader and ProtoWriter. In
 * messages that have fields, Read loops over field headers until the reader reports none left and
 * stores known field numbers in typed fields. Every other field number goes to LuaProtoUtility,
 * which fills a LuaTable built from the LuaManager environment. Write emits fields in ascending
 * field-number order and skips any field still at its default (zero, empty string, null).
 * Field-less requests have empty Read and Write bodies.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using System;
using ProtoBuf.Net;
using XLua;
namespace game_common
{
namespace net_msg
{
/*
端损坏社团公会
*/
[System.Serializable]
[ProtoContract(Name="MsgResponseDegradeGuildRoom")]
public class MsgResponseDegradeGuildRoom : Msg
{
    /// <summary>
    /// Holds fields whose numbers this class has no case for, as decoded by LuaProtoUtility. It
    /// stays null unless Read meets such a field. None of the Write methods read it.
    /// </summary>
    public LuaTable extend;
        /// <summary>
        /// 结果
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
[DefaultValue(default(int))]
        public int result;

        /// <summary>
        /// 返回解散的同步格式
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"sync_guild_data", DataFormat = DataFormat.Default)]
[DefaultValue(default(SyncGuildData))]
        public global::game_common.net_msg.SyncGuildData sync_guild_data;

        /// <summary>
        /// The MsgId set here is also passed to LuaProtoUtility when the extend table is created
        /// and filled, so unknown fields are handled under this message's id.
        /// </summary>
        public MsgResponseDegradeGuildRoom(){ MsgId = 2428750475u; } 

    /// <summary>
    /// Bytes 08 05 decode as field 1 with wire type varint, so result becomes 5. A field absent
    /// from the stream keeps its current value, because nothing resets result or sync_guild_data
    /// before the loop.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        // Clearing extend first stops unknown fields from an earlier Read on the same instance
        // carrying over into this decode.
        this.extend = null;
        int n;
        // ReadFieldHeader returns the next field number, or 0 at the end of the message or current
        // sub-item, which ends the loop.
        while((n = reader.ReadFieldHeader()) > 0)
        {
            switch(n)
            {
                case 1:
                {
                    this.result = reader.ReadInt32();
                break;
                }
                case 2:
                {
                    // Field 2 is a length-delimited nested message. StartSubItem limits reading to
                    // its length, so the nested Read stops at the end of that payload. EndSubItem
                    // must follow to return the reader to the outer message.
                    SubItemToken
                        sub = ProtoReader.StartSubItem(reader);
                    // An existing SyncGuildData object is reused rather than replaced, and the
                    // nested Read decodes into it.
                    if(this.sync_guild_data == null)this.sync_guild_data = new global::game_common.net_msg.SyncGuildData();
                    this.sync_guild_data.Read(reader);
                    ProtoReader.EndSubItem(sub, reader);
                break;
                }
                // Any other field number is handed to LuaProtoUtility with the Lua state,
                // translator and MsgId. The table is created lazily on the first such field, so a
                // message carrying only fields 1 and 2 leaves extend null.
                default:
                {
                    var l = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, n);
                break;
                }
            }
        }
    }
    /// <summary>
    /// Mirrors Read: field 1 is written as a varint and field 2 as a length-delimited sub-message,
    /// each only when it is not at its default.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
    // A zero result is omitted, and Read then leaves result at its default 0, so the round trip
    // still yields 0. A negative value such as -1 becomes a ten-byte varint under two's-complement
    // int32 encoding.
    if(result != 0)
    {
        // Field 1 with wire type varint gives the tag byte (1<<3)|0 = 0x08.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
    }
    if(this.sync_guild_data != null)
    {
        // Field 2 with wire type length-delimited gives the tag (2<<3)|2 = 0x12. The length prefix
        // is settled by EndSubItem after the nested Write has produced its bytes.
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        var sub = ProtoWriter.StartSubItem(this.sync_guild_data, writer);
            this.sync_guild_data.Write(writer);
            ProtoWriter.EndSubItem(sub, writer);
    }

    }
}

/*
请求领取助力奖励
*/
[System.Serializable]
[ProtoContract(Name="MsgRequestGiveGuildGift")]
public class MsgRequestGiveGuildGift : Msg
{
    public LuaTable extend;
        /// <summary>
        /// 获取到帮助奖励的玩家列表
        /// </summary>
        [ProtoMember(1, Name = @"get_gift_members", DataFormat = DataFormat.TwosComplement)]
        public List <uint> get_gift_members = new List<uint>();
        public MsgRequestGiveGuildGift(){ MsgId = 2364870681u; } 

    /// <summary>
    /// Read accepts both encodings of the repeated uint field 1: a packed block under one
    /// length-delimited header, or unpacked entries that each carry their own header. Entries are
    /// appended to whatever get_gift_members already holds, since the list is not cleared here.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        this.extend = null;
        int n;
        while((n = reader.ReadFieldHeader()) > 0)
        {
            switch(n)
            {
                case 1:
                {
                // Packed form: one length prefix followed by back-to-back varints. For example, 0A
                // 02 07 09 yields members 7 and 9.
                if(reader.WireType == WireType.String)
                {
                    var
                        sub = ProtoReader.StartSubItem(reader);
                    // HasSubValue reports whether varints remain inside the packed block, so the
                    // loop ends exactly at its length boundary.
                    while(ProtoReader.HasSubValue(WireType.Variant, reader))
                    {
                        get_gift_members.Add(reader.ReadUInt32());
                    }
                    ProtoReader.EndSubItem(sub, reader);
                }
                else
                {
                    // Unpacked form: the first value is read under the header already consumed.
                    // TryReadFieldHeader then consumes the next header only if it carries the same
                    // field number held in len. Consecutive field-1 entries are gathered in one
                    // pass, and any other field is left for the outer loop.
                    var
                        len = reader.FieldNumber;
                    do
                    {
                        get_gift_members.Add(reader.ReadUInt32());
                    }
                    while(reader.TryReadFieldHeader(len));
                }
                break;
                }
                default:
                {
                    var l = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, n);
                break;
                }
            }
        }
    }
    /// <summary>
    /// Write always uses the unpacked form, with one varint header per member, so members 7 and 9
    /// become 08 07 08 09. Read accepts this as well as the packed form. An empty list writes
    /// nothing.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
    if(this.get_gift_members != null)
    {
        var listValue = this.get_gift_members;
        foreach(var i in listValue)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(i, writer);
        }
    }

    }
}

/*
请求领取助力奖励
*/
[System.Serializable]
[ProtoContract(Name="MsgResponseGiveGuildGift")]
public class MsgResponseGiveGuildGift : Msg
{
    public LuaTable extend;
        /// <summary>
        /// 结果
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
[DefaultValue(default(int))]
        public int result;

        /// <summary>
        /// 当前赠送礼物数量(如果被领取完就额外赠送，下次更小概率赠送概率)
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"current_gift_num", DataFormat = DataFormat.TwosComplement)]
[DefaultValue(default(int))]
        public int current_gift_num;

        public MsgResponseGiveGuildGift(){ MsgId = 1891495869u; } 

    /// <summary>
    /// Both fields are plain int32 varints. If the same field number appears twice, the later value
    /// overwrites the earlier one.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        this.extend = null;
        int n;
        while((n = reader.ReadFieldHeader()) > 0)
        {
            switch(n)
            {
                case 1:
                {
                    this.result = reader.ReadInt32();
                break;
                }
                case 2:
                {
                    this.current_gift_num = reader.ReadInt32();
                break;
                }
                default:
                {
                    var l = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, n);
                break;
                }
            }
        }
    }
    public override void Write(ProtoWriter writer)
    {
    if(result != 0)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
    }
    // current_gift_num goes out after result to keep ascending field order. As with result, a zero
    // is not written and reads back as the default 0.
    if(current_gift_num != 0)
    {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(current_gift_num, writer);
    }

    }
}

/*
请求助力列表
*/
[System.Serializable]
[ProtoContract(Name="MsgRequestGetGuildGiftInfo")]
public class MsgRequestGetGuildGiftInfo : Msg
{
    public LuaTable extend;
    public MsgRequestGetGuildGiftInfo(){ MsgId = 2965010018u; } 

    /// <summary>
    /// Read does not touch the reader, so no fields are consumed or stored, and extend keeps
    /// whatever value it had.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
    }
    /// <summary>
    /// Write emits no bytes, so the body is empty and the message is told apart only by its MsgId.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
    }
}

/*
响应帮助列表
*/
[System.Serializable]
[ProtoContract(Name="MsgResponseGetGuildGiftInfo")]
public class MsgResponseGetGuildGiftInfo : Msg
{
    public LuaTable extend;
        /// <summary>
        /// 结果
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
[DefaultValue(default(int))]
        public int result;

        /// <summary>
        /// 助力列表
        /// </summary>
        [ProtoMember(2, Name = @"sync_gifts", DataFormat = DataFormat.Default)]
        public List <global::game_common.net_msg.GuildGiftInfo> sync_gifts = new List<global::game_common.net_msg.GuildGiftInfo>();

        public MsgResponseGetGuildGiftInfo(){ MsgId = 2246621170u; } 

    /// <summary>
    /// Fills result from field 1 and rebuilds sync_gifts from field 2, a repeated length-delimited
    /// GuildGiftInfo message.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        this.extend = null;
        int n;
        while((n = reader.ReadFieldHeader()) > 0)
        {
            switch(n)
            {
                case 1:
                {
                    this.result = reader.ReadInt32();
                break;
                }
                case 2:
                {
                    // len holds the current field number, 2. TryReadFieldHeader uses it to
                    // continue the do-while only while the next header is also field 2.
                    var len = reader.FieldNumber;
                    // Clearing at the start of a run of field-2 entries drops items left from a
                    // previous Read of this instance.
                    sync_gifts.Clear();
                    // Each iteration builds a fresh GuildGiftInfo and reads it inside its own
                    // sub-item boundary. Three consecutive field-2 payloads therefore give three
                    // list entries in stream order.
                    do
                    {
                    SubItemToken
                        sub = ProtoReader.StartSubItem(reader);
                    var item = new global::game_common.net_msg.GuildGiftInfo();
                    item.Read(reader);
                    sync_gifts.Add(item);
                    ProtoReader.EndSubItem(sub, reader);
                    }
                    while(reader.TryReadFieldHeader(len));
                break;
                }
                default:
                {
                    var l = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, n);
                break;
                }
            }
        }
    }
    public override void Write(ProtoWriter writer)
    {
    if(result != 0)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
    }
    // Each element is written as its own field-2 sub-message: tag 0x12 plus a length prefix. An
    // empty list writes nothing, and Read on a fresh instance then leaves sync_gifts empty.
    if(this.sync_gifts != null)
    {
        var listValue = this.sync_gifts;
        foreach(var i in listValue)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            var sub = ProtoWriter.StartSubItem(i, writer);
            i.Write(writer);
            ProtoWriter.EndSubItem(sub, writer);
        }
    }

    }
}

/*
领取社团福利
*/
[System.Serializable]
[ProtoContract(Name="MsgRequestReceiveGuildBonus")]
public class MsgRequestReceiveGuildBonus : Msg
{
    public LuaTable extend;
    public MsgRequestReceiveGuildBonus(){ MsgId = 4054945716u; } 

    /// <summary>
    /// As in the other field-less requests, Read and Write are empty, so this message travels as an
    /// empty body identified by MsgId.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
    }
    public override void Write(ProtoWriter writer)
    {
    }
}

/*
领取社团福利
*/
[System.Serializable]
[ProtoContract(Name="MsgResponseReceiveGuildBonus")]
public class MsgResponseReceiveGuildBonus : Msg
{
    public LuaTable extend;
        /// <summary>
        /// 结果
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
[DefaultValue(default(int))]
        public int result;

        public MsgResponseReceiveGuildBonus(){ MsgId = 25906737u; } 

    /// <summary>
    /// Only field 1 is known here. Any other number lands in extend.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        this.extend = null;
        int n;
        while((n = reader.ReadFieldHeader()) > 0)
        {
            switch(n)
            {
                case 1:
                {
                    this.result = reader.ReadInt32();
                break;
                }
                default:
                {
                    var l = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, n);
                break;
                }
            }
        }
    }
    public override void Write(ProtoWriter writer)
    {
    // A result of 0 is not written, so Read sees no field 1 and keeps result at 0.
    if(result != 0)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
    }

    }
}

/*
公会悬赏信息所有
*/
[System.Serializable]
[ProtoContract(Name="MsgResponseGuildTip")]
public class MsgResponseGuildTip : Msg
{
    public LuaTable extend;
        /// <summary>
        ///  结果
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
[DefaultValue(default(int))]
        public int result;

        /// <summary>
        /// 悬赏类型
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
[DefaultValue(default(int))]
        public int type;

        public MsgResponseGuildTip(){ MsgId = 2795736205u; } 

    /// <summary>
    /// type is decoded as a signed int32 varint, like result. Both go straight into their fields
    /// with no range check.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        this.extend = null;
        int n;
        while((n = reader.ReadFieldHeader()) > 0)
        {
            switch(n)
            {
                case 1:
                {
                    this.result = reader.ReadInt32();
                break;
                }
                case 2:
                {
                    this.type = reader.ReadInt32();
                break;
                }
                default:
                {
                    var l = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, n);
                break;
                }
            }
        }
    }
    public override void Write(ProtoWriter writer)
    {
    if(result != 0)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
    }
    // type is written after result and only when non-zero. For example, result 0 with type 3
    // encodes as just 10 03.
    if(type != 0)
    {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(type, writer);
    }

    }
}

/*
请求发送邮件
*/
[System.Serializable]
[ProtoContract(Name="MsgRequestSendGuildMail")]
public class MsgRequestSendGuildMail : Msg
{
    public LuaTable extend;
        /// <summary>
        /// 邮件内容
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"mail_content", DataFormat = DataFormat.Default)]
[DefaultValue("")]
        public string mail_content = "";
        public MsgRequestSendGuildMail(){ MsgId = 4092389921u; } 

    public override void Read(ProtoReader reader)
    {
        this.extend = null;
        int n;
        while((n = reader.ReadFieldHeader()) > 0)
        {
            switch(n)
            {
                case 1:
                {
                    // ReadString decodes field 1 as UTF-8 text and replaces mail_content. If field
                    // 1 is absent, the field keeps its initial empty string.
                    this.mail_content = reader.ReadString();
                break;
                }
                default:
                {
                    var l = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, n);
                break;
                }
            }
        }
    }
    public override void Write(ProtoWriter writer)
    {
    // The empty string is the default and is not sent. Any other string goes out under tag 0x0A,
    // followed by its byte length and bytes.
    if(this.mail_content != "")
    {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(mail_content, writer);
    }

    }
}

/*
响应发送社团邮件
*/
[System.Serializable]
[ProtoContract(Name="MsgResponseSendGuildMail")]
public class MsgResponseSendGuildMail : Msg
{
    public LuaTable extend;
        /// <summary>
        /// 返回情况
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
[DefaultValue(default(int))]
        public int result;

        public MsgResponseSendGuildMail(){ MsgId = 262411653u; } 

    public override void Read(ProtoReader reader)
    {
        this.extend = null;
        int n;
        while((n = reader.ReadFieldHeader()) > 0)
        {
            switch(n)
            {
                case 1:
                {
                    this.result = reader.ReadInt32();
                break;
                }
                default:
                {
                    var l = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, n);
                break;
                }
            }
        }
    }
    public override void Write(ProtoWriter writer)
    {
    // Same rule as the other result-only responses: a zero result produces an empty body.
    if(result != 0)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
    }

    }
}

/*
清除申请者队列
*/
[System.Serializable]
[ProtoContract(Name="MsgRequestClearApplyer")]
public class MsgRequestClearApplyer : Msg
{
    public LuaTable extend;
    public MsgRequestClearApplyer(){ MsgId = 2277828698u; } 

    /// <summary>
    /// No fields: Read consumes nothing from the reader, and Write produces no bytes.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
    }
    public override void Write(ProtoWriter writer)
    {
    }
}

/*
返回情况=1成功
*/
[System.Serializable]
[ProtoContract(Name="MsgResponseClearApplyer")]
public class MsgResponseClearApplyer : Msg
{
    public LuaTable extend;
        /// <summary>
        /// 返回情况=1成功
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
[DefaultValue(default(int))]
        public int result;

        public MsgResponseClearApplyer(){ MsgId = 1991454721u; } 

    public override void Read(ProtoReader reader)
    {
        this.extend = null;
        int n;
        while((n = reader.ReadFieldHeader()) > 0)
        {
            switch(n)
            {
                case 1:
                {
                    this.result = reader.ReadInt32();
                break;
                }
                default:
                {
                    var l = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, n);
                break;
                }
            }
        }
    }
    public override void Write(ProtoWriter writer)
    {
    // A result of 1 is written as bytes 08 01. Zero writes nothing.
    if(result != 0)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
    }

    }
}

/*
请求禅让
*/
[System.Serializable]
[ProtoContract(Name="MsgRequestChangeMaster")]
public class MsgRequestChangeMaster : Msg
{
    public LuaTable extend;
        /// <summary>
        /// player_id is an unsigned 32-bit varint. ReadUInt32 and WriteUInt32 keep the same
        /// encoding, so values above int.MaxValue survive a round trip.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
[DefaultValue(default(uint))]
        public uint player_id;

        public MsgRequestChangeMaster(){ MsgId = 186689640u; } 

    public override void Read(ProtoReader reader)
    {
        this.extend = null;
        int n;
        while((n = reader.ReadFieldHeader()) > 0)
        {
            switch(n)
            {
                case 1:
                {
                    this.player_id = reader.ReadUInt32();
                break;
                }
                default:
                {
                    var l = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, n);
                break;
                }
            }
        }
    }
    public override void Write(ProtoWriter writer)
    {
    // A player_id of 0 is never sent, so Read on the receiving side also yields 0.
    if(player_id != 0)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(player_id, writer);
    }

    }
}

/*
当前帮主+副位置+禅让帮主+禅让的位置+情况
*/
[System.Serializable]
[ProtoContract(Name="MsgResponseChangeMaster")]
public class MsgResponseChangeMaster : Msg
{
    public LuaTable extend;
        /// <summary>
        /// 当前帮主
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
[DefaultValue(default(uint))]
        public uint player_id;

        /// <summary>
        /// 当前帮主的位置
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"place", DataFormat = DataFormat.TwosComplement)]
[DefaultValue(default(int))]
        public int place;

        /// <summary>
        /// 禅让帮主
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"other_player_id", DataFormat = DataFormat.TwosComplement)]
[DefaultValue(default(uint))]
        public uint other_player_id;

        /// <summary>
        /// 禅让帮主的位置
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"other_place", DataFormat = DataFormat.TwosComplement)]
[DefaultValue(default(int))]
        public int other_place;

        /// <summary>
        /// 情况
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
[DefaultValue(default(int))]
        public int result;

        public MsgResponseChangeMaster(){ MsgId = 4200034355u; } 

    /// <summary>
    /// Maps fields 1 to 5 onto the two player ids, their places and result. Ids use ReadUInt32,
    /// while places and result use ReadInt32, matching the types Write uses for each number.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        this.extend = null;
        int n;
        while((n = reader.ReadFieldHeader()) > 0)
        {
            switch(n)
            {
                case 1:
                {
                    this.player_id = reader.ReadUInt32();
                break;
                }
                case 2:
                {
                    this.place = reader.ReadInt32();
                break;
                }
                case 3:
                {
                    this.other_player_id = reader.ReadUInt32();
                break;
                }
                case 4:
                {
                    this.other_place = reader.ReadInt32();
                break;
                }
                case 5:
                {
                    this.result = reader.ReadInt32();
                break;
                }
                default:
                {
                    var l = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, n);
                break;
                }
            }
        }
    }
    /// <summary>
    /// All five fields are optional on the wire. Each is written only when non-zero, in field order
    /// 1 to 5.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
    if(player_id != 0)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(player_id, writer);
    }
    if(place != 0)
    {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(place, writer);
    }
    if(other_player_id != 0)
    {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(other_player_id, writer);
    }
    if(other_place != 0)
    {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(other_place, writer);
    }
    // result is field 5, so its tag byte is (5<<3)|0 = 0x28.
    if(result != 0)
    {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
    }

    }
}

/*
请求邀请加入帮会
*/
[System.Serializable]
[ProtoContract(Name="MsgRequestInviteJoinGuid")]
public class MsgRequestInviteJoinGuid : Msg
{
    public LuaTable extend;
        /// <summary>
        /// 被邀请人player_id
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"invited_player_id", DataFormat = DataFormat.TwosComplement)]
[DefaultValue(default(int))]
        public int invited_player_id;

        public MsgRequestInviteJoinGuid(){ MsgId = 4168295922u; } 

    public override void Read(ProtoReader reader)
    {
        this.extend = null;
        int n;
        while((n = reader.ReadFieldHeader()) > 0)
        {
            switch(n)
            {
                case 1:
                {
                    // Field 1 is read as a signed int32 to match the int type of
                    // invited_player_id.
                    this.invited_player_id = reader.ReadInt32();
                break;
                }
                default:
                {
                    var l = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, n);
                break;
                }
            }
        }
    }
    public override void Write(ProtoWriter writer)
    {
    // A zero id is skipped. A negative id would be written as a ten-byte varint.
    if(invited_player_id != 0)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(invited_player_id, writer);
    }

    }
}

/*
返回信息
*/
[System.Serializable]
[ProtoContract(Name="MsgResponseInviteJoinGuid")]
public class MsgResponseInviteJoinGuid : Msg
{
    public LuaTable extend;
        /// <summary>
        /// 返回信息
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
[DefaultValue(default(int))]
        public int result;

        public MsgResponseInviteJoinGuid(){ MsgId = 691276540u; } 

    public override void Read(ProtoReader reader)
    {
        this.extend = null;
        int n;
        while((n = reader.ReadFieldHeader()) > 0)
        {
            switch(n)
            {
                case 1:
                {
                    this.result = reader.ReadInt32();
                break;
                }
                default:
                {
                    var l = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, n);
                break;
                }
            }
        }
    }
    public override void Write(ProtoWriter writer)
    {
    // Only a non-zero result is written. Otherwise the body is empty.
    if(result != 0)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
    }

    }
}

/*
通知被邀请人player_id
*/
[System.Serializable]
[ProtoContract(Name="MsgNoticeInviteJoinGuid")]
public class MsgNoticeInviteJoinGuid : Msg
{
    public LuaTable extend;
        /// <summary>
        /// 被邀请人player_id
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"invite_player_id", DataFormat = DataFormat.TwosComplement)]
[DefaultValue(default(int))]
        public int invite_player_id;

        /// <summary>
        /// 被邀请人姓名
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"invite_player_name", DataFormat = DataFormat.Default)]
[DefaultValue("")]
        public string invite_player_name = "";

        /// <summary>
        /// 被邀请人所在帮派名字
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"guild_name", DataFormat = DataFormat.Default)]
[DefaultValue("")]
        public string guild_name = "";

        /// <summary>
        /// 返回值
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
[DefaultValue(default(int))]
        public int result;

        public MsgNoticeInviteJoinGuid(){ MsgId = 886567926u; } 

    /// <summary>
    /// Handles two int fields (1 and 4) and two string fields (2 and 3). The strings replace their
    /// empty-string defaults only when present.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        this.extend = null;
        int n;
        while((n = reader.ReadFieldHeader()) > 0)
        {
            switch(n)
            {
                case 1:
                {
                    this.invite_player_id = reader.ReadInt32();
                break;
                }
                case 2:
                {
                    this.invite_player_name = reader.ReadString();
                break;
                }
                case 3:
                {
                    this.guild_name = reader.ReadString();
                break;
                }
                case 4:
                {
                    this.result = reader.ReadInt32();
                break;
                }
                default:
                {
                    var l = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, n);
                break;
                }
            }
        }
    }
    /// <summary>
    /// Fields are written in order 1 to 4: varint tags 0x08 and 0x20 for the ints, and
    /// length-delimited tags 0x12 and 0x1A for the strings.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
    if(invite_player_id != 0)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(invite_player_id, writer);
    }
    // Empty names count as absent and are omitted, so the receiver sees an empty name and a
    // missing one alike.
    if(this.invite_player_name != "")
    {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(invite_player_name, writer);
    }
    if(this.guild_name != "")
    {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        ProtoWriter.WriteString(guild_name, writer);
    }
    if(result != 0)
    {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
    }

    }
}

/*
禁言
*/
[System.Serializable]
[ProtoContract(Name="MsgRequestGuildBanChat")]
public class MsgRequestGuildBanChat : Msg
{
    public LuaTable extend;
        /// <summary>
        /// 禁言玩家
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
[DefaultValue(default(uint))]
        public uint player_id;

        /// <summary>
        /// 禁言时间
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
[DefaultValue(default(int))]
        public int type;

        public MsgRequestGuildBanChat(){ MsgId = 1322705472u; } 

    /// <summary>
    /// Stores field 1 in player_id and field 2 in type. Unknown fields go to extend, as in the
    /// other messages.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        this.extend = null;
        int n;
        while((n = reader.ReadFieldHeader()) > 0)
        {
            switch(n)
            {
                case 1:
                {
                    this.player_id = reader.ReadUInt32();
                break;
                }
                case 2:
                {
                    this.type = reader.ReadInt32();
                break;
                }
                default:
                {
                    var l = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, n);
                break;
                }
            }
        }
    }
    /// <summary>
    /// Both fields are optional. A request with player_id 12 and type 0 encodes as 08 0C only.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
    if(player_id != 0)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(player_id, writer);
    }
    // type is skipped when zero, so a zero value is never sent and the reader keeps its default 0.
    if(type != 0)
    {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(type, writer);
    }

    }
}
}
}
