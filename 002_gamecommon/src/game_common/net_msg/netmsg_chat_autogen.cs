/*
 * Defines chat-related protobuf messages. Each is a Msg subclass with a fixed MsgId set in its
 * constructor, public fields tagged with ProtoMember numbers, and Read and Write overrides that
 * use those same numbers. Write emits a field only when it differs from its default (0, empty
 * string or null), and wraps each nested message between StartSubItem and EndSubItem. Read loops
 * over field headers until the reader returns 0, stores each known number in its field, and passes
 * any other number to LuaProtoUtility along with a Lua table kept in extend. That table is created
 * lazily through the LuaManager singleton. No Write override reads extend, so fields collected
 * there are dropped when a message is encoded again.
 */
namespace game_common.net_msg
{
  /// <summary>
  /// Item data carried by chat: six optional scalar and string fields numbered 1 to 6. The field
  /// numbers in the ProtoMember attributes, the Read cases and the Write headers must all agree,
  /// because Read and Write are hand-written and do not use the attributes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatItemInfo")]
  public class ChatItemInfo : global::ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Holds fields from the wire whose numbers Read does not recognise. It stays null unless at
    /// least one such field arrives, and every Read call clears it first.
    /// </summary>
    public global::XLua.LuaTable extend = null;
    /// <summary>
    /// Only sets MsgId. All other fields start at their declared defaults, which are exactly the
    /// values Write leaves off the wire.
    /// </summary>
    public ChatItemInfo()
    {
      // This constant is the value later passed to CreateLuaTable and ReadFieldItem for unknown
      // fields. Other classes in this namespace each set their own distinct constant here.
      this.MsgId = (uint)2323624433U;
    }

    /// <summary>
    /// Declared as TwosComplement, so Write sends it as a plain varint. A value of 150 is encoded
    /// as header byte 0x08 (field 1, varint) followed by 0x96 0x01, while a negative int takes ten
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemid = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isbind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int isbind = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"expirydate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int expirydate = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type = default(int);
    /// <summary>
    /// The only unsigned field in this message, so Read and Write use the UInt32 calls for it
    /// instead of the Int32 ones.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid = default(uint);
    /// <summary>
    /// Length-delimited string. Both the DefaultValue attribute and the check in Write treat the
    /// empty string as absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sparam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sparam = "";
  
    /// <summary>
    /// Decodes one message from the reader's current position. Fields missing from the input keep
    /// whatever value the instance already held, because only extend is reset. A reused instance
    /// can therefore carry values over from an earlier message.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      // Clears extensions from any earlier Read, so an unknown field seen before cannot survive
      // into this decode.
      this.extend = null;
      int fieldNumber;
      // ReadFieldHeader returns 0 at the end of the message, or at the end of the enclosing
      // sub-item when this Read runs nested, which ends the loop. A field number that appears
      // twice simply overwrites the earlier value.
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch(fieldNumber)
        {
          case 1:
            this.itemid = reader.ReadInt32();
            break;
          case 2:
            this.isbind = reader.ReadInt32();
            break;
          case 3:
            this.expirydate = reader.ReadInt32();
            break;
          case 4:
            this.type = reader.ReadInt32();
            break;
          case 5:
            this.uid = reader.ReadUInt32();
            break;
          case 6:
            this.sparam = reader.ReadString();
            break;
          // Handles any field number not listed above, which lets newer data that adds fields
          // still be decoded. The Lua environment must already exist when such a field arrives;
          // messages made only of known fields never touch it.
          default:
            var luaenv = LuaManager.Instance.LuaEnv;
            // The table is created once, on the first unknown field, and then reused for every
            // later unknown field in the same message.
            if (this.extend == null)
            {
              this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
            }
            // Passes the reader, positioned on the unknown field, to the Lua helper along with
            // MsgId and the field number, so the helper can place the value into extend.
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, fieldNumber);
            break;
        }
    }
  
    /// <summary>
    /// Writes fields in ascending number order and skips any field equal to its default. As a
    /// result, an all-default instance encodes to zero bytes, and a reader sees it as fresh.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      // Because zero is skipped, the receiver cannot tell an explicit 0 from an absent field; both
      // decode as 0.
      if(this.itemid != default(int))
      {
        // The header combines the field number and wire type as (number << 3) | type, here (1 <<
        // 3) | 0 = 0x08.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.itemid, writer);
      }
      if(this.isbind != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.isbind, writer);
      }
      if(this.expirydate != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.expirydate, writer);
      }
      if(this.type != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.type, writer);
      }
      // A uid of 300 goes out as 0x28 (field 5, varint) followed by 0xAC 0x02.
      if(this.uid != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(this.uid, writer);
      }
      // Compares with the literal empty string, so only a non-empty value is sent.
      if(this.sparam != "")
      {
        // WireType.String is protobuf's length-delimited type, used here for text. Field 6 gives
        // header (6 << 3) | 2 = 0x32.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(this.sparam, writer);
      }
    }
  
  }

  /// <summary>
  /// Red-packet details: an int identifier, an int flag field and a message string, numbered 1 to
  /// 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RedPacketInfo")]
  public class RedPacketInfo : global::ProtoBuf.Net.Msg
  {
    public global::XLua.LuaTable extend = null;
    public RedPacketInfo()
    {
      // Sets this type's own constant, which its Read hands to the Lua helper for unknown fields.
      this.MsgId = (uint)1298055134U;
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"red_packet_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int red_packet_uid = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isvalid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int isvalid = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"leave_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string leave_message = "";
  
    /// <summary>
    /// Same decoding pattern as the other messages here. Because the instance is not reset, a
    /// leave_message from an earlier decode stays if the new input omits field 3.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      this.extend = null;
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch(fieldNumber)
        {
          case 1:
            this.red_packet_uid = reader.ReadInt32();
            break;
          case 2:
            this.isvalid = reader.ReadInt32();
            break;
          case 3:
            this.leave_message = reader.ReadString();
            break;
          // Any field number other than 1 to 3 goes to the Lua extension table instead of being
          // skipped.
          default:
            var luaenv = LuaManager.Instance.LuaEnv;
            if (this.extend == null)
            {
              this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, fieldNumber);
            break;
        }
    }
  
    /// <summary>
    /// Skips each field at its default. A red_packet_uid of 0, or an isvalid of 0, is therefore
    /// never transmitted.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if(this.red_packet_uid != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.red_packet_uid, writer);
      }
      if(this.isvalid != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.isvalid, writer);
      }
      // Field 3 is length-delimited, with header (3 << 3) | 2 = 0x1A.
      if(this.leave_message != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(this.leave_message, writer);
      }
    }
  
  }

  /// <summary>
  /// Position data: scene and map identifiers, integer x and z coordinates, an end time and an
  /// is_cross flag, numbered 1 to 6.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PositionInfo")]
  public class PositionInfo : global::ProtoBuf.Net.Msg
  {
    public global::XLua.LuaTable extend = null;
    public PositionInfo()
    {
      this.MsgId = (uint)1491897753U;
    }

    /// <summary>
    /// Unsigned like end_time and map_id, so these three use ReadUInt32 and WriteUInt32 rather than
    /// the Int32 calls.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"scene_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint scene_id = default(uint);
    /// <summary>
    /// Signed and sent as a two's complement varint. A negative coordinate such as -5 therefore
    /// takes ten bytes on the wire, while 5 takes one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int x = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int z = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint end_time = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint map_id = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"is_cross", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int is_cross = default(int);
  
    /// <summary>
    /// Decodes the six position fields. A coordinate of 0 never arrives from Write, so after Read a
    /// 0 may be either a real zero or a missing field.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      this.extend = null;
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch(fieldNumber)
        {
          case 1:
            this.scene_id = reader.ReadUInt32();
            break;
          case 2:
            this.x = reader.ReadInt32();
            break;
          case 3:
            this.z = reader.ReadInt32();
            break;
          case 4:
            this.end_time = reader.ReadUInt32();
            break;
          case 5:
            this.map_id = reader.ReadUInt32();
            break;
          case 6:
            this.is_cross = reader.ReadInt32();
            break;
          // Unknown numbers from 7 upward, or any other unlisted number, are collected into
          // extend.
          default:
            var luaenv = LuaManager.Instance.LuaEnv;
            if (this.extend == null)
            {
              this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, fieldNumber);
            break;
        }
    }
  
    /// <summary>
    /// Writes the fields in number order, and only the non-zero ones.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if(this.scene_id != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(this.scene_id, writer);
      }
      if(this.x != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.x, writer);
      }
      if(this.z != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.z, writer);
      }
      if(this.end_time != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(this.end_time, writer);
      }
      if(this.map_id != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(this.map_id, writer);
      }
      // is_cross is sent only when non-zero, so any non-zero value written here is reproduced by
      // Read.
      if(this.is_cross != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.is_cross, writer);
      }
    }
  
  }

  /// <summary>
  /// Loudspeaker chat request. It combines text, an optional nested link message, a background id,
  /// an optional nested voice message and an int named hide_icon. The nested fields are whole
  /// messages, encoded inside this one as length-delimited sub-items.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgBigLoudspeakerChatRequest")]
  public class MsgBigLoudspeakerChatRequest : global::ProtoBuf.Net.Msg
  {
    public global::XLua.LuaTable extend = null;
    public MsgBigLoudspeakerChatRequest()
    {
      this.MsgId = (uint)1689889351U;
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string context = "";
    /// <summary>
    /// Null means absent. Write checks it against null rather than against a default value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chatlink", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::game_common.net_msg.ChatLinkRequest chatlink = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"chat_bg_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chat_bg_id = default(int);
    /// <summary>
    /// Uses field number 4 here, whereas MsgCampChatRequest uses 3 for its voicecontent. The
    /// numbers are specific to each message type and cannot be shared between them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"voicecontent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::game_common.net_msg.ChatVoice voicecontent = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hide_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hide_icon = default(int);
  
    /// <summary>
    /// Decodes this message's fields. Cases 2 and 4 recurse into the nested message's own Read,
    /// inside a sub-item bracket.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      this.extend = null;
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch(fieldNumber)
        {
          case 1:
            this.context = reader.ReadString();
            break;
          case 2:
            // StartSubItem limits the reader to the length-delimited block, so the nested Read's
            // header loop stops at the block's end rather than consuming this message's remaining
            // fields.
            global::ProtoBuf.SubItemToken subItemToken2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // Reuses an existing instance if there is one. A second field 2 in the same input, or
            // a reused outer object, therefore merges into the old link object instead of
            // replacing it.
            if (this.chatlink == null)
            {
              this.chatlink = new global::game_common.net_msg.ChatLinkRequest();
            }
            this.chatlink.Read(reader);
            // Must receive the token returned by the matching StartSubItem, and must run after the
            // nested Read, so the reader resumes at this message's next header.
            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken2, reader);
            break;
          case 3:
            this.chat_bg_id = reader.ReadInt32();
            break;
          case 4:
            // Same bracketed, merge-into-existing decode as case 2, applied to the voice payload.
            global::ProtoBuf.SubItemToken subItemToken4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            if (this.voicecontent == null)
            {
              this.voicecontent = new global::game_common.net_msg.ChatVoice();
            }
            this.voicecontent.Read(reader);
            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken4, reader);
            break;
          case 5:
            this.hide_icon = reader.ReadInt32();
            break;
          // Unknown numbers go to the Lua table, as in the other messages.
          default:
            var luaenv = LuaManager.Instance.LuaEnv;
            if (this.extend == null)
            {
              this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, fieldNumber);
            break;
        }
    }
  
    /// <summary>
    /// Emits the five fields in number order. Nested messages are written inside sub-item brackets,
    /// so their length prefix covers exactly what their own Write produces.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if(this.context != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(this.context, writer);
      }
      // A nested message that is present is always written, even if all its fields are default. An
      // empty but non-null link therefore still produces a header and a zero-length block.
      if(this.chatlink != null)
      {
        // Nested messages use the length-delimited wire type: here (2 << 3) | 2 = 0x12.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        // The token ties this StartSubItem to the EndSubItem below, which closes the
        // length-delimited block. Calls must nest in exactly this order.
        global::ProtoBuf.SubItemToken subItemToken2 = global::ProtoBuf.ProtoWriter.StartSubItem(this.chatlink, writer);
        this.chatlink.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken2, writer);
      }
      if(this.chat_bg_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.chat_bg_id, writer);
      }
      if(this.voicecontent != null)
      {
        // Field 4 with length-delimited type gives header (4 << 3) | 2 = 0x22.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken subItemToken4 = global::ProtoBuf.ProtoWriter.StartSubItem(this.voicecontent, writer);
        this.voicecontent.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken4, writer);
      }
      if(this.hide_icon != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.hide_icon, writer);
      }
    }
  
  }

  /// <summary>
  /// System chat response: an int msgid, six free-form string parameters, a send time, a sender
  /// player id and an optional nested FuncChatData, numbered 1 to 10.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSystemResponse")]
  public class MsgSystemResponse : global::ProtoBuf.Net.Msg
  {
    public global::XLua.LuaTable extend = null;
    public MsgSystemResponse()
    {
      this.MsgId = (uint)1496014609U;
    }

    /// <summary>
    /// This msgid is an ordinary payload field carried on the wire. It is separate from the
    /// inherited MsgId that the constructor sets.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msgid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int msgid = default(int);
    /// <summary>
    /// param1 to param6 occupy field numbers 2 to 7 in order. Each is sent only when non-empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string param1 = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"param2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string param2 = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"param3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string param3 = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"param4", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string param4 = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"param5", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string param5 = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"param6", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string param6 = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"sendtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sendtime = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"sendplayerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sendplayerid = default(uint);
    /// <summary>
    /// Null means absent. Read creates the instance only when field 10 arrives.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"funcdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::game_common.net_msg.FuncChatData funcdata = null;
  
    /// <summary>
    /// Decodes up to ten fields. Only field 10 needs a sub-item bracket; all the others are read
    /// with a single call each.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      this.extend = null;
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch(fieldNumber)
        {
          case 1:
            this.msgid = reader.ReadInt32();
            break;
          case 2:
            this.param1 = reader.ReadString();
            break;
          case 3:
            this.param2 = reader.ReadString();
            break;
          case 4:
            this.param3 = reader.ReadString();
            break;
          case 5:
            this.param4 = reader.ReadString();
            break;
          case 6:
            this.param5 = reader.ReadString();
            break;
          case 7:
            this.param6 = reader.ReadString();
            break;
          case 8:
            this.sendtime = reader.ReadInt32();
            break;
          case 9:
            this.sendplayerid = reader.ReadUInt32();
            break;
          case 10:
            // Field 10 holds a length-delimited nested message. The bracket keeps FuncChatData's
            // own Read within its block.
            global::ProtoBuf.SubItemToken subItemToken10 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            if (this.funcdata == null)
            {
              this.funcdata = new global::game_common.net_msg.FuncChatData();
            }
            this.funcdata.Read(reader);
            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken10, reader);
            break;
          // Numbers above 10, or any other unlisted number, are passed to the Lua helper.
          default:
            var luaenv = LuaManager.Instance.LuaEnv;
            if (this.extend == null)
            {
              this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, fieldNumber);
            break;
        }
    }
  
    /// <summary>
    /// Writes fields 1 to 10 in order, skipping zeros, empty strings and a null funcdata.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if(this.msgid != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.msgid, writer);
      }
      // A parameter set to "" is omitted, and Read leaves such a parameter at its current value,
      // which is "" on a fresh instance.
      if(this.param1 != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(this.param1, writer);
      }
      if(this.param2 != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(this.param2, writer);
      }
      if(this.param3 != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(this.param3, writer);
      }
      if(this.param4 != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(this.param4, writer);
      }
      if(this.param5 != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(this.param5, writer);
      }
      if(this.param6 != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(this.param6, writer);
      }
      if(this.sendtime != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.sendtime, writer);
      }
      // The sender id is unsigned. A value of 300 is written as 0x48 (field 9, varint) followed by
      // 0xAC 0x02.
      if(this.sendplayerid != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(this.sendplayerid, writer);
      }
      // Field 10 with length-delimited type gives header (10 << 3) | 2 = 0x52. That still fits in
      // one byte, because numbers up to 15 do.
      if(this.funcdata != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken subItemToken10 = global::ProtoBuf.ProtoWriter.StartSubItem(this.funcdata, writer);
        this.funcdata.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken10, writer);
      }
    }
  
  }

  /// <summary>
  /// Camp chat request with the same kinds of content as the loudspeaker request, minus hide_icon,
  /// and in a different numbering: context 1, chatlink 2, voicecontent 3, chat_bg_id 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCampChatRequest")]
  public class MsgCampChatRequest : global::ProtoBuf.Net.Msg
  {
    public global::XLua.LuaTable extend = null;
    public MsgCampChatRequest()
    {
      this.MsgId = (uint)4201253919U;
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string context = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chatlink", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::game_common.net_msg.ChatLinkRequest chatlink = null;
    /// <summary>
    /// Field 3 here, unlike the loudspeaker messages where voice is field 4. Data encoded as one
    /// type decoded as the other would put fields in the wrong places.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"voicecontent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::game_common.net_msg.ChatVoice voicecontent = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"chat_bg_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chat_bg_id = default(int);
  
    /// <summary>
    /// Two nested cases, 2 and 3, each read inside its own sub-item bracket. Both reuse an existing
    /// nested object if one is already set.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      this.extend = null;
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch(fieldNumber)
        {
          case 1:
            this.context = reader.ReadString();
            break;
          case 2:
            global::ProtoBuf.SubItemToken subItemToken2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            if (this.chatlink == null)
            {
              this.chatlink = new global::game_common.net_msg.ChatLinkRequest();
            }
            this.chatlink.Read(reader);
            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken2, reader);
            break;
          case 3:
            global::ProtoBuf.SubItemToken subItemToken3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            if (this.voicecontent == null)
            {
              this.voicecontent = new global::game_common.net_msg.ChatVoice();
            }
            this.voicecontent.Read(reader);
            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken3, reader);
            break;
          case 4:
            this.chat_bg_id = reader.ReadInt32();
            break;
          // Any number outside 1 to 4 goes to the Lua table.
          default:
            var luaenv = LuaManager.Instance.LuaEnv;
            if (this.extend == null)
            {
              this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, fieldNumber);
            break;
        }
    }
  
    /// <summary>
    /// Emits context, then link and voice as length-delimited sub-items, then the background id,
    /// following the field numbers.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if(this.context != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(this.context, writer);
      }
      if(this.chatlink != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken subItemToken2 = global::ProtoBuf.ProtoWriter.StartSubItem(this.chatlink, writer);
        this.chatlink.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken2, writer);
      }
      if(this.voicecontent != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken subItemToken3 = global::ProtoBuf.ProtoWriter.StartSubItem(this.voicecontent, writer);
        this.voicecontent.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken3, writer);
      }
      if(this.chat_bg_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.chat_bg_id, writer);
      }
    }
  
  }

  /// <summary>
  /// Cross-server loudspeaker request. Its field layout matches MsgBigLoudspeakerChatRequest number
  /// for number; only its MsgId constant differs.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCrossServerBigLoudspeakerChatRequest")]
  public class MsgCrossServerBigLoudspeakerChatRequest : global::ProtoBuf.Net.Msg
  {
    public global::XLua.LuaTable extend = null;
    public MsgCrossServerBigLoudspeakerChatRequest()
    {
      this.MsgId = (uint)97732416U;
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string context = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chatlink", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::game_common.net_msg.ChatLinkRequest chatlink = null;
    /// <summary>
    /// Field 3, as in the same-server loudspeaker request, so both share the same wire layout for
    /// their fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"chat_bg_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chat_bg_id = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"voicecontent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::game_common.net_msg.ChatVoice voicecontent = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hide_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hide_icon = default(int);
  
    /// <summary>
    /// Decodes fields 1 to 5. Cases 2 and 4 merge into existing nested objects exactly as in
    /// MsgBigLoudspeakerChatRequest.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      this.extend = null;
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch(fieldNumber)
        {
          case 1:
            this.context = reader.ReadString();
            break;
          case 2:
            global::ProtoBuf.SubItemToken subItemToken2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            if (this.chatlink == null)
            {
              this.chatlink = new global::game_common.net_msg.ChatLinkRequest();
            }
            this.chatlink.Read(reader);
            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken2, reader);
            break;
          case 3:
            this.chat_bg_id = reader.ReadInt32();
            break;
          case 4:
            global::ProtoBuf.SubItemToken subItemToken4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            if (this.voicecontent == null)
            {
              this.voicecontent = new global::game_common.net_msg.ChatVoice();
            }
            this.voicecontent.Read(reader);
            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken4, reader);
            break;
          case 5:
            this.hide_icon = reader.ReadInt32();
            break;
          // Unlisted numbers go to the Lua extension table.
          default:
            var luaenv = LuaManager.Instance.LuaEnv;
            if (this.extend == null)
            {
              this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, fieldNumber);
            break;
        }
    }
  
    /// <summary>
    /// Same output order and default skipping as MsgBigLoudspeakerChatRequest.Write. For equal
    /// field values, the two produce identical bytes.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if(this.context != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(this.context, writer);
      }
      if(this.chatlink != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken subItemToken2 = global::ProtoBuf.ProtoWriter.StartSubItem(this.chatlink, writer);
        this.chatlink.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken2, writer);
      }
      if(this.chat_bg_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.chat_bg_id, writer);
      }
      if(this.voicecontent != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken subItemToken4 = global::ProtoBuf.ProtoWriter.StartSubItem(this.voicecontent, writer);
        this.voicecontent.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken4, writer);
      }
      if(this.hide_icon != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.hide_icon, writer);
      }
    }
  
  }

  /// <summary>
  /// Request carrying a single string, context, as field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGMOrderChatRequest")]
  public class MsgGMOrderChatRequest : global::ProtoBuf.Net.Msg
  {
    public global::XLua.LuaTable extend = null;
    public MsgGMOrderChatRequest()
    {
      // Like every type here, its constructor sets only MsgId; context starts empty.
      this.MsgId = (uint)1265410925U;
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string context = "";
  
    /// <summary>
    /// With only one known field, every other number in the input ends up in extend.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      this.extend = null;
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch(fieldNumber)
        {
          case 1:
            this.context = reader.ReadString();
            break;
          default:
            var luaenv = LuaManager.Instance.LuaEnv;
            if (this.extend == null)
            {
              this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, fieldNumber);
            break;
        }
    }
  
    /// <summary>
    /// An empty context produces no bytes at all. A context of "hi" produces 0x0A 0x02 'h' 'i'.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if(this.context != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(this.context, writer);
      }
    }
  
  }

}
