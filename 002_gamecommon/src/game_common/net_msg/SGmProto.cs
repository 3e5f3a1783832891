#pragma warning disable CS1591, CS0612, CS3021
namespace game_common.net_msg
{

  /// <summary>
  /// Carries two int32 fields, playerid and iparam, at tags 1 and 2; the other scalar-only classes
  /// below follow the same Read and Write shape, just with more cases.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGMKickOffPlayer")]
  public class MsgGMKickOffPlayer : global::ProtoBuf.Net.Msg
  {
	  public MsgGMKickOffPlayer() { 
		// Read passes this value back to LuaProtoUtility with every unknown tag, so it ties any
		// unrecognised fields to this message type.
		MsgId = 2751223341;
	  }

    /// <summary>
    /// Holds fields whose tags this class does not declare; it stays null unless Read meets such a
    /// tag, and Write never serialises it, so those values exist only on the side that called Read.
    /// </summary>
    public global::XLua.LuaTable extend;

    /// <summary>
    /// Tag 1 as a plain varint int32: TwosComplement means no ZigZag step, so under the protobuf
    /// standard a negative playerid such as -1 takes ten bytes on the wire while 300 takes two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int playerid;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iparam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iparam;

        /// <summary>
        /// Consumes fields until ReadFieldHeader returns 0, which protobuf-net does at the end of
        /// the message or current sub-item; tags may arrive in any order, and a scalar tag sent
        /// twice is simply overwritten, so the last one wins.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Dropping the table from an earlier Read keeps unknown fields of a previous message
            // from carrying over when an instance is reused.
            extend = default;
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
                switch (tag)
                {
                    case 1:
                        playerid = reader.ReadInt32();
                        break;
                    case 2:
                        iparam = reader.ReadInt32();
                        break;
                    // Any tag other than 1 or 2 is not skipped here but handed to LuaProtoUtility,
                    // which has to consume that field's payload so that the next ReadFieldHeader
                    // starts on a header.
                    default:
                        var env = LuaManager.Instance.LuaEnv;
                        // The table is created at most once per Read, and only on the first
                        // unknown tag, so a message made up of known fields alone never touches
                        // the Lua environment.
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, tag);
                        break;
                }
        }

        /// <summary>
        /// Skips every field equal to its default, matching the DefaultValue attributes; with
        /// playerid 5 and iparam 0 the output is just bytes 0x08 0x05, and an all-default message
        /// writes nothing at all.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (playerid != default)
            {
                // The header for tag 1 with wire type Variant is (1 << 3) | 0 = 0x08; tag 2 below
                // gives 0x10.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(playerid, writer);
            }

            if (iparam != default)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(iparam, writer);
            }
        }
  }

  /// <summary>
  /// Wraps a repeated list of GMSendGiftPlayerInfo sub-messages at tag 1; each element's own Read
  /// and Write encode its contents, while this class handles the length-delimited framing around
  /// them.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGMSendGift")]
  public class MsgGMSendGift : global::ProtoBuf.Net.Msg
  {
	  public MsgGMSendGift() { 
		MsgId = 3044666929;
	  }

    public global::XLua.LuaTable extend;
	
    /// <summary>
    /// Initialised to an empty list so Read can Clear and Add without a null check; Write still
    /// checks for null because the field is public and can be reassigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GMSendGiftPlayerInfo> info = new System.Collections.Generic.List<GMSendGiftPlayerInfo>();

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = default;
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
                switch (tag)
                {
                    case 1:
                        // The field number is captured so the do/while below keeps consuming only
                        // consecutive entries carrying this same tag.
                        var field = reader.FieldNumber;
                        // Clearing on entry makes the list hold the incoming run of tag-1 entries
                        // rather than appending them to whatever an earlier Read left behind.
                        info.Clear();
                        do
                        {
                            // StartSubItem reads the length prefix and bounds the reader to that
                            // element, so item.Read's own header loop returns 0 at the element's
                            // end instead of running into the next one; EndSubItem then restores
                            // the outer bound.
                            var tok = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var item = new GMSendGiftPlayerInfo();
                            item.Read(reader);
                            info.Add(item);
                            ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                        } while (reader.TryReadFieldHeader(field));

                        break;
                    default:
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, tag);
                        break;
                }
        }

        /// <summary>
        /// Writes each element as its own tag-1 length-delimited record rather than one packed
        /// block; an empty or null list writes nothing, and a fresh receiving instance then keeps
        /// its empty list.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (info != null)
            {
                foreach (var item in info)
                {
                    // WireType.String is the length-delimited wire type, which protobuf also uses
                    // for nested messages; the header byte is (1 << 3) | 2 = 0x12.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // EndSubItem settles the element's length prefix once item.Write has produced
                    // its bytes, so the StartSubItem and EndSubItem calls must stay paired around
                    // each element.
                    var tok = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                }
            }
        }
  }

  /// <summary>
  /// Combines a repeated SSendGiftItemInfo list at tag 1 with a string content at tag 2, so its
  /// Read mixes the sub-item loop of MsgGMSendGift with an ordinary string case.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGMSendGiftOnline")]
  public class MsgGMSendGiftOnline : global::ProtoBuf.Net.Msg
  {
	  public MsgGMSendGiftOnline() { 
		MsgId = 352241031;
	  }

    public global::XLua.LuaTable extend;
	
    [global::ProtoBuf.ProtoMember(1, Name=@"sendgiftitems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SSendGiftItemInfo> sendgiftitems = new System.Collections.Generic.List<SSendGiftItemInfo>();

    /// <summary>
    /// Starts as an empty string rather than null, so the comparison in Write is meaningful on a
    /// new instance; an empty content is never sent and reads back as empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string content = "";

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = default;
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
                switch (tag)
                {
                    case 1:
                        var field = reader.FieldNumber;
                        sendgiftitems.Clear();
                        do
                        {
                            var tok = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var item = new SSendGiftItemInfo();
                            item.Read(reader);
                            sendgiftitems.Add(item);
                            ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                        } while (reader.TryReadFieldHeader(field));

                        break;
                    case 2:
                        content = reader.ReadString();
                        break;
                    default:
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, tag);
                        break;
                }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (sendgiftitems != null)
            {
                foreach (var item in sendgiftitems)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    var tok = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                }
            }

            // In C#, != on strings compares values, so only a zero-length content is skipped;
            // content "hi" writes 0x12, a length byte of 2, then the two UTF-8 bytes.
            if (content != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(content, writer);
            }
        }
  }

  /// <summary>
  /// Six scalar fields at tags 1 to 6, with ints id, type, starttime and endtime and strings title
  /// and content; each maps to exactly one switch case in Read and one guarded block in Write.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGMAnnouncement")]
  public class MsgGMAnnouncement : global::ProtoBuf.Net.Msg
  {
	  public MsgGMAnnouncement() { 
		MsgId = 3930767906;
	  }

    public global::XLua.LuaTable extend;
	
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string title = "";

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string content = "";

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"starttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int starttime;

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"endtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int endtime;

        /// <summary>
        /// Each case only assigns a field, so wire order does not matter here; tag 6 arriving
        /// before tag 1 still lands in the right fields.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = default;
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
                switch (tag)
                {
                    case 1:
                        id = reader.ReadInt32();
                        break;
                    case 2:
                        title = reader.ReadString();
                        break;
                    case 3:
                        content = reader.ReadString();
                        break;
                    case 4:
                        type = reader.ReadInt32();
                        break;
                    case 5:
                        starttime = reader.ReadInt32();
                        break;
                    case 6:
                        endtime = reader.ReadInt32();
                        break;
                    default:
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, tag);
                        break;
                }
        }

        /// <summary>
        /// Default suppression applies per field: a message with only title "A" set writes 0x12
        /// 0x01 0x41 and nothing for the zero ints or the empty content.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (id != default)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            }

            if (title != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(title, writer);
            }

            if (content != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(content, writer);
            }

            if (type != default)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            }

            if (starttime != default)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(starttime, writer);
            }

            if (endtime != default)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(endtime, writer);
            }
        }
  }

  /// <summary>
  /// A three-field message, with ints id and type around a string content, handled the same way as
  /// MsgGMAnnouncement but with fewer cases.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGMNewsBroadcast")]
  public class MsgGMNewsBroadcast : global::ProtoBuf.Net.Msg
  {
	  public MsgGMNewsBroadcast() { 
		MsgId = 3208181463;
	  }

    public global::XLua.LuaTable extend;
	
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string content = "";

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type;

        /// <summary>
        /// Only tags 1 to 3 are matched, so tag 4 or higher from the sender ends up in extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = default;
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
                switch (tag)
                {
                    case 1:
                        id = reader.ReadInt32();
                        break;
                    case 2:
                        content = reader.ReadString();
                        break;
                    case 3:
                        type = reader.ReadInt32();
                        break;
                    default:
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, tag);
                        break;
                }
        }

        /// <summary>
        /// A type of 0 cannot be told apart from an absent type after a round trip, since both
        /// write nothing and read back as the field's default.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (id != default)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            }

            if (content != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(content, writer);
            }

            if (type != default)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            }
        }
  }

  /// <summary>
  /// Carries player_id at tag 1 and two strings, ip and device_num, at tags 2 and 3; neither Read
  /// nor Write checks the strings' content.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGMUserShareFeedback")]
  public class MsgGMUserShareFeedback : global::ProtoBuf.Net.Msg
  {
	  public MsgGMUserShareFeedback() { 
		MsgId = 3143567727;
	  }

    public global::XLua.LuaTable extend;
	
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int player_id;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ip = "";

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"device_num", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string device_num = "";

        /// <summary>
        /// ReadString decodes the length-delimited payload as UTF-8; an empty payload gives an
        /// empty string, the same as the field's default.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = default;
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
                switch (tag)
                {
                    case 1:
                        player_id = reader.ReadInt32();
                        break;
                    case 2:
                        ip = reader.ReadString();
                        break;
                    case 3:
                        device_num = reader.ReadString();
                        break;
                    default:
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, tag);
                        break;
                }
        }

        /// <summary>
        /// Each field is guarded on its own, so a message can carry device_num without ip or
        /// player_id.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (player_id != default)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(player_id, writer);
            }

            if (ip != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(ip, writer);
            }

            if (device_num != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(device_num, writer);
            }
        }
  }

  /// <summary>
  /// Five int32 fields at tags 1 to 5, all in varint form; with no strings or lists, Write can only
  /// produce the Variant headers 0x08, 0x10, 0x18, 0x20 and 0x28.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGmInstructor")]
  public class MsgGmInstructor : global::ProtoBuf.Net.Msg
  {
	  public MsgGmInstructor() { 
		MsgId = 3993283715;
	  }

    public global::XLua.LuaTable extend;
	
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int playerid;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"opt_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int opt_type;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gm_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gm_type;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int start_time;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int end_time;

        /// <summary>
        /// Tags 1 through 5 are matched directly, and tag 6 or higher goes to the Lua table.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = default;
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
                switch (tag)
                {
                    case 1:
                        playerid = reader.ReadInt32();
                        break;
                    case 2:
                        opt_type = reader.ReadInt32();
                        break;
                    case 3:
                        gm_type = reader.ReadInt32();
                        break;
                    case 4:
                        start_time = reader.ReadInt32();
                        break;
                    case 5:
                        end_time = reader.ReadInt32();
                        break;
                    default:
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, tag);
                        break;
                }
        }

        /// <summary>
        /// start_time and end_time are written independently, so a message may carry one without
        /// the other; nothing here relates the two values.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (playerid != default)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(playerid, writer);
            }

            if (opt_type != default)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(opt_type, writer);
            }

            if (gm_type != default)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(gm_type, writer);
            }

            if (start_time != default)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(start_time, writer);
            }

            if (end_time != default)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(end_time, writer);
            }
        }
  }

  /// <summary>
  /// A single string field context at tag 1, laid out exactly like MsgHotUpdateService below; only
  /// MsgId tells the two apart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgHotUpdateGame")]
  public class MsgHotUpdateGame : global::ProtoBuf.Net.Msg
  {
	  public MsgHotUpdateGame() { 
		MsgId = 1365590385;
	  }

    public global::XLua.LuaTable extend;
	
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string context = "";

        /// <summary>
        /// With one known tag, every other field the sender includes ends up in extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = default;
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
                switch (tag)
                {
                    case 1:
                        context = reader.ReadString();
                        break;
                    default:
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, tag);
                        break;
                }
        }

        /// <summary>
        /// An empty context produces a zero-byte body.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (context != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(context, writer);
            }
        }
  }

  /// <summary>
  /// Same single-string layout as MsgHotUpdateGame but with its own MsgId, so Lua-side data for
  /// unknown tags is kept apart for the two classes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgHotUpdateService")]
  public class MsgHotUpdateService : global::ProtoBuf.Net.Msg
  {
	  public MsgHotUpdateService() { 
		MsgId = 3805966146;
	  }

    public global::XLua.LuaTable extend;
	
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string context = "";

        /// <summary>
        /// Case 1 replaces context, and any other tag is passed to LuaProtoUtility under this
        /// class's MsgId.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = default;
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
                switch (tag)
                {
                    case 1:
                        context = reader.ReadString();
                        break;
                    default:
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, tag);
                        break;
                }
        }

        /// <summary>
        /// As in MsgHotUpdateGame, an empty context writes nothing.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (context != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(context, writer);
            }
        }
  }

  /// <summary>
  /// Mixes three ints, playerid, status and time, with a string reason at tag 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGmBanChatAct")]
  public class MsgGmBanChatAct : global::ProtoBuf.Net.Msg
  {
	  public MsgGmBanChatAct() { 
		MsgId = 3736245592;
	  }

    public global::XLua.LuaTable extend;
	
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int playerid;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int status;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string reason = "";

        /// <summary>
        /// Cases 1 to 3 read varints and case 4 reads a length-delimited string; the switch follows
        /// tag numbers, not the order fields arrive in.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = default;
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
                switch (tag)
                {
                    case 1:
                        playerid = reader.ReadInt32();
                        break;
                    case 2:
                        status = reader.ReadInt32();
                        break;
                    case 3:
                        time = reader.ReadInt32();
                        break;
                    case 4:
                        reason = reader.ReadString();
                        break;
                    default:
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, tag);
                        break;
                }
        }

        /// <summary>
        /// With playerid 7 and reason "x" set, the output is 0x08 0x07 0x22 0x01 0x78, where the
        /// tag-4 string header is (4 &lt;&lt; 3) | 2 = 0x22.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (playerid != default)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(playerid, writer);
            }

            if (status != default)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(status, writer);
            }

            if (time != default)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(time, writer);
            }

            if (reason != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(reason, writer);
            }
        }
  }

  /// <summary>
  /// Holds report_id, be_report_id and report_sys_type as ints and sys_uid as a string, at tags 1
  /// to 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRemoveByReport")]
  public class MsgRemoveByReport : global::ProtoBuf.Net.Msg
  {
	  public MsgRemoveByReport() { 
		MsgId = 922775909;
	  }

    public global::XLua.LuaTable extend;
	
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"report_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int report_id;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"be_report_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int be_report_id;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"report_sys_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int report_sys_type;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sys_uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sys_uid = "";

        /// <summary>
        /// Tags beyond 4 go to LuaProtoUtility with the reader positioned just after their header.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = default;
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
                switch (tag)
                {
                    case 1:
                        report_id = reader.ReadInt32();
                        break;
                    case 2:
                        be_report_id = reader.ReadInt32();
                        break;
                    case 3:
                        report_sys_type = reader.ReadInt32();
                        break;
                    case 4:
                        sys_uid = reader.ReadString();
                        break;
                    default:
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, tag);
                        break;
                }
        }

        /// <summary>
        /// Each guard compares against the field's declared default, so a DefaultValue attribute
        /// and its matching guard here must change together or the two will disagree about what is
        /// omitted.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (report_id != default)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(report_id, writer);
            }

            if (be_report_id != default)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(be_report_id, writer);
            }

            if (report_sys_type != default)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(report_sys_type, writer);
            }

            if (sys_uid != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(sys_uid, writer);
            }
        }
  }

  /// <summary>
  /// Declares no fields, so the message means something only through its MsgId.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGmNoticeUpdateCompensation")]
  public class MsgGmNoticeUpdateCompensation : global::ProtoBuf.Net.Msg
  {
	  public MsgGmNoticeUpdateCompensation() { 
		MsgId = 1532360891;
	  }

    public global::XLua.LuaTable extend;
	
        /// <summary>
        /// Reads nothing and never sets extend, so any fields a sender includes are neither stored
        /// nor passed to Lua.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        /// <summary>
        /// Writes nothing, so the serialised body is always empty.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
  }
}
#pragma warning restore CS1591, CS0612, CS3021
