/*
 * Defines protobuf messages for chat pushes, batches of private chat, GM order results, voice chat
 * server info, and requests and replies for saved messages. Each class derives from
 * ProtoBuf.Net.Msg and serialises itself by hand through ProtoReader and ProtoWriter. Each
 * constructor stamps a fixed MsgId. Each Read that has fields loops over field headers and
 * switches on the field number; any number the class does not declare goes to LuaProtoUtility,
 * which collects it in the Lua table held in extend. Write emits only declared fields and skips
 * scalars at zero or empty string and sub-messages that are null. The two list-carrying replies
 * decode each entry with MsgPushChatResponse.Read inside its own sub-item.
 */
namespace game_common.net_msg
{
  /// <summary>
  /// A single chat line with sender details such as id, name, level, guild and icon, plus optional
  /// attachments: item info, voice, function data, red packet and position. It is read either as a
  /// top-level message or as a list entry inside MsgPushPrivateChatResponse and
  /// MsgServerSaveMsgResponse.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPushChatResponse")]
  public class MsgPushChatResponse : global::ProtoBuf.Net.Msg
  {

    /// <summary>
    /// Holds field numbers this class does not declare, stored as a Lua table. It stays null until
    /// the first unknown field arrives, and Read resets it, so it reflects only the latest decode.
    /// Write never emits it, so these fields do not survive a write.
    /// </summary>
    public XLua.LuaTable extend = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type;

    /// <summary>
    /// The only unsigned field here. It is read with ReadUInt32 and written with WriteUInt32, so a
    /// sender id above int.MaxValue keeps its value instead of turning negative.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint playerid;

    /// <summary>
    /// Starts as an empty string, which Write treats as absent. An empty name is therefore never
    /// put on the wire, and a reader sees the same empty string from the initialiser.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name = "";

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int career;

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"fighteffect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fighteffect;

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string guild_name = "";

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"icon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int icon_id;

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string context = "";

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"linkplace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int linkplace;

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"mapid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mapid;

    /// <summary>
    /// Nested message, null until field 12 is read. Write emits it only when non-null, as a
    /// length-delimited sub-item.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"iteminfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public game_common.net_msg.ChatItemInfo iteminfo;

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"sendtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sendtime;

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"voicecontent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public game_common.net_msg.ChatVoice voicecontent;

    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"funcdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public game_common.net_msg.FuncChatData funcdata;

    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"person_private_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int person_private_id;

    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"instructor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int instructor;

    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"chat_bg_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chat_bg_id;

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"red_packet_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public game_common.net_msg.RedPacketInfo red_packet_data;

    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"house_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int house_flag;

    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"hide_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hide_icon;

    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"guild_place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guild_place;

    /// <summary>
    /// A repeated int field, with neither IsRequired nor DefaultValue. It starts as an empty list,
    /// so Read can append to it without a null check.
    /// </summary>
    [global::ProtoBuf.ProtoMember(23, Name = "chat_iparam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public System.Collections.Generic.List<int> chat_iparam = new System.Collections.Generic.List<int>();

    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"head_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int head_id;

    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"client_server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string client_server_id = "";

    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"client_server_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string client_server_name = "";

    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"pos_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public game_common.net_msg.PositionInfo pos_info;

    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"is_auto_ban", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int is_auto_ban;

    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"head_frame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int head_frame;

    /// <summary>
    /// Besides stamping MsgId, the constructor leaves every field at its initialiser: zero ints,
    /// empty strings, null sub-messages and an empty chat_iparam list.
    /// </summary>
    public MsgPushChatResponse()
    {
      // The default case of Read passes this MsgId to LuaProtoUtility, so unknown fields are
      // decoded against this message's id.
      MsgId = 2447251779;
    }

    /// <summary>
    /// Decodes fields in any order until the reader reports no further header. Only extend is reset
    /// first, so a reused instance keeps any earlier values for fields absent from this stream. The
    /// reader must already be positioned at this message's fields, either at the top level or
    /// inside a sub-item the caller has opened.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      // Drops unknown fields left from a previous decode. Without this, the default case would add
      // to the old table instead of creating a fresh one.
      extend = null;
      while (true)
      {
        int num = reader.ReadFieldHeader();
        // A header of zero or less marks the end of the current message or sub-item and ends the
        // loop.
        if (num <= 0)
          break;
        switch (num)
        {
          case 1:
            type = (reader.ReadInt32());
            break;
          case 2:
            playerid = (reader.ReadUInt32());
            break;
          case 3:
            name = (reader.ReadString());
            break;
          case 4:
            level = (reader.ReadInt32());
            break;
          case 5:
            career = (reader.ReadInt32());
            break;
          case 6:
            fighteffect = (reader.ReadInt32());
            break;
          case 7:
            guild_name = (reader.ReadString());
            break;
          case 8:
            icon_id = (reader.ReadInt32());
            break;
          case 9:
            context = (reader.ReadString());
            break;
          case 10:
            linkplace = (reader.ReadInt32());
            break;
          case 11:
            mapid = (reader.ReadInt32());
            break;
          // Nested messages are length-delimited. StartSubItem limits the reader to this field's
          // bytes, and EndSubItem moves past them, so ChatItemInfo.Read stops at its own end
          // rather than consuming the parent's remaining fields.
          case 12:
            {
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              // If iteminfo already exists, that instance is passed to Read rather than replaced.
              // A repeated field 12, or a reused message, therefore goes through the same object.
              if (iteminfo == null)
                iteminfo = new game_common.net_msg.ChatItemInfo();
              iteminfo.Read(reader);
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
              break;
            }
          case 13:
            sendtime = (reader.ReadInt32());
            break;
          case 14:
            {
              // Same sub-item pattern as field 12, reusing any existing ChatVoice instance.
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              if (voicecontent == null)
                voicecontent = new game_common.net_msg.ChatVoice();
              voicecontent.Read(reader);
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
              break;
            }
          case 15:
            {
              // Same sub-item pattern, reusing any existing FuncChatData instance.
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              if (funcdata == null)
                funcdata = new game_common.net_msg.FuncChatData();
              funcdata.Read(reader);
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
              break;
            }
          case 16:
            person_private_id = (reader.ReadInt32());
            break;
          case 17:
            instructor = (reader.ReadInt32());
            break;
          case 18:
            chat_bg_id = (reader.ReadInt32());
            break;
          case 19:
            {
              // Same sub-item pattern, reusing any existing RedPacketInfo instance.
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              if (red_packet_data == null)
                red_packet_data = new game_common.net_msg.RedPacketInfo();
              red_packet_data.Read(reader);
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
              break;
            }
          case 20:
            house_flag = (reader.ReadInt32());
            break;
          case 21:
            hide_icon = (reader.ReadInt32());
            break;
          case 22:
            guild_place = (reader.ReadInt32());
            break;
          // Accepts both encodings of a repeated int. A non-String wire type means one varint per
          // header. A String wire type means a packed block of varints inside one length-delimited
          // item.
          case 23:
            // In the unpacked branch, TryReadFieldHeader consumes the following headers as long as
            // they carry the same field number 23. For example, three consecutive headers for 5, 7
            // and 9 append all three values in a single pass of the outer loop.
            if (reader.WireType != global::ProtoBuf.WireType.String)
            {
              int fieldNumber = reader.FieldNumber;
              do
              {
                chat_iparam.Add(reader.ReadInt32());
              }
              while (reader.TryReadFieldHeader(fieldNumber));
              break;
            }
            else
            {
              // In the packed branch, HasSubValue keeps returning true while bytes remain inside
              // the length-delimited block. A block holding 1, 2 and 3 therefore adds three ints
              // and then closes the sub-item.
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                chat_iparam.Add(reader.ReadInt32());
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
              break;
            }
          case 24:
            head_id = (reader.ReadInt32());
            break;
          case 25:
            client_server_id = (reader.ReadString());
            break;
          case 26:
            client_server_name = (reader.ReadString());
            break;
          case 27:
            {
              // Same sub-item pattern, reusing any existing PositionInfo instance.
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              if (pos_info == null)
                pos_info = new game_common.net_msg.PositionInfo();
              pos_info.Read(reader);
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
              break;
            }
          case 28:
            is_auto_ban = (reader.ReadInt32());
            break;
          case 29:
            head_frame = (reader.ReadInt32());
            break;
          // Every field number without a case lands here. The Lua table is created only the first
          // time, and ReadFieldItem then consumes that field's value from the reader into extend,
          // using MsgId and the field number. The outer loop relies on this: if the value were
          // left unread, the next ReadFieldHeader would land in the middle of it.
          default:
            // Uses the shared LuaManager singleton, so decoding any unknown field requires that
            // Lua environment to exist.
            var _L = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(_L.L, _L.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(_L.L, reader, _L.translator, extend, MsgId, num);
            break;
        }
      }
    }
    
    /// <summary>
    /// Writes fields in ascending number order. Each scalar is written only when it differs from
    /// its default, so zero ints and empty strings produce no bytes and decode back to the same
    /// defaults.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if (type != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
      }
      if (playerid != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
      }
      // The comparison is with the empty string, matching the initialiser, so an empty name is
      // omitted.
      if (name != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(name, writer);
      }
      if (level != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
      }
      if (career != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(career, writer);
      }
      if (fighteffect != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(fighteffect, writer);
      }
      if (guild_name != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(guild_name, writer);
      }
      if (icon_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(icon_id, writer);
      }
      if (context != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(context, writer);
      }
      if (linkplace != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(linkplace, writer);
      }
      if (mapid != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(mapid, writer);
      }
      // Nested messages go out with the String wire type. StartSubItem and EndSubItem around
      // iteminfo.Write let the writer record the sub-item's length, which the reader's
      // StartSubItem uses to limit its bytes.
      if (iteminfo != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
        var token = global::ProtoBuf.ProtoWriter.StartSubItem(iteminfo, writer);
        iteminfo.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      if (sendtime != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(sendtime, writer);
      }
      if (voicecontent != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
        var token = global::ProtoBuf.ProtoWriter.StartSubItem(voicecontent, writer);
        voicecontent.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      if (funcdata != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
        var token = global::ProtoBuf.ProtoWriter.StartSubItem(funcdata, writer);
        funcdata.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      if (person_private_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(person_private_id, writer);
      }
      if (instructor != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(instructor, writer);
      }
      if (chat_bg_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(chat_bg_id, writer);
      }
      if (red_packet_data != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, writer);
        var token = global::ProtoBuf.ProtoWriter.StartSubItem(red_packet_data, writer);
        red_packet_data.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      if (house_flag != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(house_flag, writer);
      }
      if (hide_icon != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(hide_icon, writer);
      }
      if (guild_place != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(guild_place, writer);
      }
      // Writes chat_iparam unpacked, with one header and varint per element, including elements
      // equal to zero. Read accepts this form as well as the packed form. An empty list writes
      // nothing.
      if (chat_iparam != null)
      {
        foreach (int i in chat_iparam)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(i, writer);
        }
      }
      if (head_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(head_id, writer);
      }
      if (client_server_id != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(client_server_id, writer);
      }
      if (client_server_name != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(client_server_name, writer);
      }
      if (pos_info != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.String, writer);
        var token = global::ProtoBuf.ProtoWriter.StartSubItem(pos_info, writer);
        pos_info.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      if (is_auto_ban != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(is_auto_ban, writer);
      }
      if (head_frame != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(head_frame, writer);
      }
    }
  }
  
  /// <summary>
  /// A batch of chat lines, each a complete MsgPushChatResponse nested as a sub-item under field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPushPrivateChatResponse")]
  public class MsgPushPrivateChatResponse : global::ProtoBuf.Net.Msg
  {

    public XLua.LuaTable extend = null;
    /// <summary>
    /// Each entry is decoded with MsgPushChatResponse.Read, so each entry carries its own extend
    /// table of unknown fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"contexts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<game_common.net_msg.MsgPushChatResponse> contexts = new System.Collections.Generic.List<game_common.net_msg.MsgPushChatResponse>();

    /// <summary>
    /// Only MsgId is set here. The contexts list starts empty from its initialiser.
    /// </summary>
    public MsgPushPrivateChatResponse()
    {
      MsgId = 3316275812;
    }

    /// <summary>
    /// The same header loop as MsgPushChatResponse.Read, with one repeated message field and the
    /// Lua fallback for every other number.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      while (true)
      {
        int num = reader.ReadFieldHeader();
        if (num <= 0)
          break;
        switch (num)
        {
          // TryReadFieldHeader consumes consecutive field 1 entries in one pass. For each entry, a
          // fresh MsgPushChatResponse is created and decoded inside its own sub-item before it is
          // added.
          case 1:
            {
              int fieldNumber = reader.FieldNumber;
              // The list is cleared each time a run of field 1 begins. If two runs were separated
              // by another field, only the items from the last run would remain. Write emits all
              // entries back to back, so its output forms one run.
              contexts.Clear();
              do
              {
                var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                game_common.net_msg.MsgPushChatResponse _item = new game_common.net_msg.MsgPushChatResponse();
                _item.Read(reader);
                contexts.Add(_item);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
              }
              while (reader.TryReadFieldHeader(fieldNumber));
              break;
            }
          // Unknown field numbers are stored in extend, the same way as in MsgPushChatResponse.
          default:
            var _L = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(_L.L, _L.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(_L.L, reader, _L.translator, extend, MsgId, num);
            break;
        }
      }
    }
    
    /// <summary>
    /// Emits one length-delimited field 1 per entry, in list order. An empty or null list writes
    /// nothing.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if (contexts != null)
      {
        foreach (game_common.net_msg.MsgPushChatResponse _item in contexts)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          var token = global::ProtoBuf.ProtoWriter.StartSubItem(_item, writer);
          _item.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
  }
  
  /// <summary>
  /// Carries a status code and error text for a GM order. Both are skipped on write when they are
  /// zero or empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGMOrderResult")]
  public class MsgGMOrderResult : global::ProtoBuf.Net.Msg
  {

    public XLua.LuaTable extend = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int status;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"errinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string errinfo = "";

    public MsgGMOrderResult()
    {
      MsgId = 2304574368;
    }

    /// <summary>
    /// Reads status and errinfo. Any other field number goes into the Lua extend table.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      while (true)
      {
        int num = reader.ReadFieldHeader();
        if (num <= 0)
          break;
        switch (num)
        {
          case 1:
            status = (reader.ReadInt32());
            break;
          case 2:
            errinfo = (reader.ReadString());
            break;
          default:
            var _L = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(_L.L, _L.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(_L.L, reader, _L.translator, extend, MsgId, num);
            break;
        }
      }
    }
    
    /// <summary>
    /// Writes status only when non-zero and errinfo only when it is not the empty string.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if (status != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(status, writer);
      }
      if (errinfo != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(errinfo, writer);
      }
    }
  }
  
  /// <summary>
  /// Carries a single string field, voicehttpserver.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgVoiceChatServerInfo")]
  public class MsgVoiceChatServerInfo : global::ProtoBuf.Net.Msg
  {

    public XLua.LuaTable extend = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"voicehttpserver", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string voicehttpserver = "";

    public MsgVoiceChatServerInfo()
    {
      MsgId = 3879385046;
    }

    /// <summary>
    /// Reads field 1 as a string. Other numbers go to the Lua extend table.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      while (true)
      {
        int num = reader.ReadFieldHeader();
        if (num <= 0)
          break;
        switch (num)
        {
          case 1:
            voicehttpserver = (reader.ReadString());
            break;
          default:
            var _L = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(_L.L, _L.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(_L.L, reader, _L.translator, extend, MsgId, num);
            break;
        }
      }
    }
    
    /// <summary>
    /// An empty voicehttpserver produces an empty message body.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if (voicehttpserver != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(voicehttpserver, writer);
      }
    }
  }
  
  /// <summary>
  /// Has no fields. Its MsgId alone identifies the request.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestLeaveMsg")]
  public class MsgRequestLeaveMsg : global::ProtoBuf.Net.Msg
  {

    public XLua.LuaTable extend = null;
    public MsgRequestLeaveMsg()
    {
      MsgId = 265673516;
    }

    /// <summary>
    /// Reads nothing from the reader, and extend is never assigned, so it stays null.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
    }
    
    /// <summary>
    /// Writes nothing, so the encoded body is empty.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
    }
  }
  
  /// <summary>
  /// A request that pairs a chat_type with an unsigned req_time.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestServerSaveMsg")]
  public class MsgRequestServerSaveMsg : global::ProtoBuf.Net.Msg
  {

    public XLua.LuaTable extend = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chat_type;

    /// <summary>
    /// Unsigned like playerid: read with ReadUInt32 and written with WriteUInt32, skipped on write
    /// when zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"req_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint req_time;

    public MsgRequestServerSaveMsg()
    {
      MsgId = 186284258;
    }

    /// <summary>
    /// Reads chat_type and req_time. Other field numbers go into the Lua extend table.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      while (true)
      {
        int num = reader.ReadFieldHeader();
        if (num <= 0)
          break;
        switch (num)
        {
          case 1:
            chat_type = (reader.ReadInt32());
            break;
          case 2:
            req_time = (reader.ReadUInt32());
            break;
          default:
            var _L = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(_L.L, _L.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(_L.L, reader, _L.translator, extend, MsgId, num);
            break;
        }
      }
    }
    
    /// <summary>
    /// Writes both fields only when non-zero, so a request with chat_type 0 and req_time 0 has an
    /// empty body.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if (chat_type != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(chat_type, writer);
      }
      if (req_time != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(req_time, writer);
      }
    }
  }
  
  /// <summary>
  /// A reply listing stored chat lines, each a MsgPushChatResponse, tagged with a chat_type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgServerSaveMsgResponse")]
  public class MsgServerSaveMsgResponse : global::ProtoBuf.Net.Msg
  {

    public XLua.LuaTable extend = null;
    /// <summary>
    /// Entries decode through MsgPushChatResponse.Read, the same way as contexts in
    /// MsgPushPrivateChatResponse.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"chat_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<game_common.net_msg.MsgPushChatResponse> chat_list = new System.Collections.Generic.List<game_common.net_msg.MsgPushChatResponse>();

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chat_type;

    public MsgServerSaveMsgResponse()
    {
      MsgId = 3328819854;
    }

    /// <summary>
    /// Fields 1 and 2 can arrive in any order. Other field numbers go into the Lua extend table.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      while (true)
      {
        int num = reader.ReadFieldHeader();
        if (num <= 0)
          break;
        switch (num)
        {
          // Collects consecutive field 1 sub-items into fresh MsgPushChatResponse objects. Clear
          // runs at the start of each run of field 1, so if field 2 came between two runs, the
          // first run's entries would be dropped.
          case 1:
            {
              int fieldNumber = reader.FieldNumber;
              chat_list.Clear();
              do
              {
                var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                game_common.net_msg.MsgPushChatResponse _item = new game_common.net_msg.MsgPushChatResponse();
                _item.Read(reader);
                chat_list.Add(_item);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
              }
              while (reader.TryReadFieldHeader(fieldNumber));
              break;
            }
          // Read in whichever position it appears in the stream, before or after the list.
          case 2:
            chat_type = (reader.ReadInt32());
            break;
          default:
            var _L = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(_L.L, _L.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(_L.L, reader, _L.translator, extend, MsgId, num);
            break;
        }
      }
    }
    
    /// <summary>
    /// Writes every list entry first and chat_type after, so the list forms one contiguous run that
    /// a single Clear pass reads in full.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if (chat_list != null)
      {
        foreach (game_common.net_msg.MsgPushChatResponse _item in chat_list)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          var token = global::ProtoBuf.ProtoWriter.StartSubItem(_item, writer);
          _item.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      // Omitted when chat_type is zero, in which case the reader keeps its default of zero.
      if (chat_type != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(chat_type, writer);
      }
    }
  }
  
}
