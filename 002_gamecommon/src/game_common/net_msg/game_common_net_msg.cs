/*
 * Turns team-related messages into protobuf bytes and back, with one ProtoBuf.Net.Msg subclass per
 * message type; each constructor stamps a fixed MsgId. Read loops over field headers until the
 * reader reports none left. It assigns the numbered fields it knows and passes any other field
 * number, with the MsgId, to LuaProtoUtility, which fills a Lua table in extend. That table is
 * created on first need from the LuaManager singleton's environment. Write emits only fields that
 * differ from their zero or empty default, so an omitted field reads back as that default. Nested
 * TeamInfo, TeamPlayer and TeamMatchInfo values are handled by their own Read and Write inside
 * length-prefixed sub-items.
 */
namespace game_common.net_msg
{
  /// <summary>
  /// Two unsigned fields, op_type (1) and playerid (2), both plain varints; the Read/Write pattern
  /// here is repeated, with different fields, by every message below that has fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestTeammateMapId")]
  public class MsgRequestTeammateMapId : global::ProtoBuf.Net.Msg
  {
    
    /// <summary>
    /// Holds fields this class does not declare, as decoded on the Lua side; it stays null unless
    /// Read meets an unknown field number, and Write never sends it back out.
    /// </summary>
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"op_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint op_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint playerid;
    /// <summary>
    /// Only sets MsgId; the same id is later handed to the Lua helpers whenever Read meets an
    /// unknown field.
    /// </summary>
    public MsgRequestTeammateMapId()
    {
      
    this.MsgId = (uint)2413072507;
    }
    
    public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Reset first so a reused instance drops extension data from an earlier payload;
            // declared fields are not reset, so a field missing from this payload keeps whatever
            // value the object already had.
            extend = null;
            while (true)
            {
                // ReadFieldHeader returns the next field number, or zero or less at the end of the
                // message or current sub-item, which is the only way out of the loop.
                int i = reader.ReadFieldHeader();
                if (i <= 0)
                    break;
                switch (i)
                {

                    case 1:
                    {
                        // Tag byte 08 is field 1 with varint wire type, so the bytes 08 03 leave
                        // op_type = 3.
                        op_type = reader.ReadUInt32();
                        break;
                    }

                    case 2:
                    {
                        playerid = reader.ReadUInt32();
                        break;
                    }

                    default:
                    {
                        // Any field number not handled above goes to Lua, and the Lua state comes
                        // from the LuaManager singleton, so that environment must exist before a
                        // message with unknown fields is read.
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        // Created at most once per Read, on the first unknown field, and then
                        // shared by every later unknown field in the same payload.
                        if (null == extend) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        // The loop depends on ReadFieldItem consuming this field's value, because
                        // the next ReadFieldHeader starts wherever the reader is left.
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, i);
                        break;
                     }
                 }
             }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer) {
            // Zero is skipped, matching the DefaultValue attributes: op_type = 3 with playerid = 0
            // encodes as just 08 03. A tag byte is the field number shifted left three bits OR the
            // wire type, so field 2 as varint is 10.
            if (@op_type != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(@op_type, writer); }
            if (@playerid != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(@playerid, writer); }
        }
      
  }
  
  /// <summary>
  /// Has no payload fields: Read consumes nothing and Write emits nothing, so only its MsgId
  /// distinguishes it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestTeamApplyLeader")]
  public class MsgRequestTeamApplyLeader : global::ProtoBuf.Net.Msg
  {
    
    /// <summary>
    /// Declared like the others but never assigned here, since Read does not scan any field
    /// headers.
    /// </summary>
    public XLua.LuaTable extend;
    public MsgRequestTeamApplyLeader()
    {
      
    this.MsgId = (uint)4149056715;
    }
    
    /// <summary>
    /// Leaves extend untouched and reads no headers, so any bytes in the body are not consumed by
    /// this method.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer) {
        }
      
  }
  
  /// <summary>
  /// Reply with player_id (1) and is_agree (2), both unsigned varints; is_agree is a number, so any
  /// non-zero value is sent and zero is omitted.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestTeamApplyLeaderReply")]
  public class MsgRequestTeamApplyLeaderReply : global::ProtoBuf.Net.Msg
  {
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint player_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_agree", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint is_agree;
    public MsgRequestTeamApplyLeaderReply()
    {
      
    this.MsgId = (uint)3006345012;
    }
    
    public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Cleared for the same reason as in every Read here; player_id and is_agree keep their
            // old values if absent from the payload.
            extend = null;
            while (true)
            {
                // Zero or less ends the loop at the end of the body.
                int i = reader.ReadFieldHeader();
                if (i <= 0)
                    break;
                switch (i)
                {

                    case 1:
                    {
                        // Because zero is never written, a receiver cannot tell an explicit
                        // player_id of 0 from a missing field.
                        player_id = reader.ReadUInt32();
                        break;
                    }

                    case 2:
                    {
                        // Read as uint32 to match the unsigned WriteUInt32 below.
                        is_agree = reader.ReadUInt32();
                        break;
                    }

                    default:
                    {
                        // Same unknown-field path as above: the payload's extra fields become
                        // entries in extend.
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (null == extend) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, i);
                        break;
                     }
                 }
             }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer) {
            // Example: player_id = 300 with is_agree = 1 gives 08 AC 02 10 01, since 300 needs two
            // varint bytes, low seven bits first with the high bit set on the first.
            if (@player_id != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(@player_id, writer); }
            if (@is_agree != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(@is_agree, writer); }
        }
      
  }
  
  /// <summary>
  /// Single optional target_id (1); an instance with target_id = 0 serializes to an empty body.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestMatchTeamList")]
  public class MsgRequestMatchTeamList : global::ProtoBuf.Net.Msg
  {
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"target_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint target_id;
    public MsgRequestMatchTeamList()
    {
      
    this.MsgId = (uint)467311667;
    }
    
    public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Reset before scanning; target_id is left as it was if field 1 is absent.
            extend = null;
            while (true)
            {
                int i = reader.ReadFieldHeader();
                if (i <= 0)
                    break;
                switch (i)
                {

                    case 1:
                    {
                        // Unsigned varint, matching WriteUInt32 in Write.
                        target_id = reader.ReadUInt32();
                        break;
                    }

                    default:
                    {
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (null == extend) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, i);
                        break;
                     }
                 }
             }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer) {
            // target_id = 5 encodes as 08 05; zero writes nothing.
            if (@target_id != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(@target_id, writer); }
        }
      
  }
  
  /// <summary>
  /// A nested TeamInfo in field 1 plus an unsigned update_type in field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgTeamInfoResponse")]
  public class MsgTeamInfoResponse : global::ProtoBuf.Net.Msg
  {
    
    public XLua.LuaTable extend;
    /// <summary>
    /// Default is null, so a message without field 1 leaves team null on a fresh instance.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"team", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TeamInfo team;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"update_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint update_type;
    public MsgTeamInfoResponse()
    {
      
    this.MsgId = (uint)1437951150;
    }
    
    public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Only extend is reset; team is not, which matters for the reuse rule below.
            extend = null;
            while (true)
            {
                int i = reader.ReadFieldHeader();
                if (i <= 0)
                    break;
                switch (i)
                {

                    case 1:
                    {
                        // StartSubItem reads the length prefix and bounds the reader to that many
                        // bytes, so team.Read's own header loop stops at the end of the nested
                        // message; EndSubItem then restores the outer bounds.
                        global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // An existing TeamInfo is reused, so a repeated field 1 merges into the
                        // same object instead of replacing it, and a reused message keeps old
                        // TeamInfo values for fields the new payload omits.
                        if (null == team)
                            team = new TeamInfo();
                        team.Read(reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        break;
                    }

                    case 2:
                    {
                        // Read after or before team in whatever order the payload puts them; the
                        // switch does not depend on field order.
                        update_type = reader.ReadUInt32();
                        break;
                    }

                    default:
                    {
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (null == extend) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, i);
                        break;
                     }
                 }
             }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer) {
            // A null team is skipped. Otherwise the header uses the length-delimited String wire
            // type (tag byte 0A), and StartSubItem/EndSubItem place the byte length of team's
            // fields ahead of them.
            if (team != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken sizetoken_team = global::ProtoBuf.ProtoWriter.StartSubItem(team, writer); team.Write(writer); global::ProtoBuf.ProtoWriter.EndSubItem(sizetoken_team, writer); }
            // update_type goes after team, but Read accepts the two in either order.
            if (@update_type != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(@update_type, writer); }
        }
      
  }
  
  /// <summary>
  /// Signed state (1), a repeated int target_list (2) and signed auto_cross (3).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSelfTeamStateResponse")]
  public class MsgSelfTeamStateResponse : global::ProtoBuf.Net.Msg
  {
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int state;
    
    /// <summary>
    /// No IsRequired or DefaultValue here: an empty repeated field is simply absent on the wire,
    /// and the list starts empty rather than null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"target_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> target_list = new global::System.Collections.Generic.List<int>();
  

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"auto_cross", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int auto_cross;
    public MsgSelfTeamStateResponse()
    {
      
    this.MsgId = (uint)4260094930;
    }
    
    public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Reset extension data only; state, target_list and auto_cross carry over if the
            // payload omits them.
            extend = null;
            while (true)
            {
                int i = reader.ReadFieldHeader();
                if (i <= 0)
                    break;
                switch (i)
                {

                    case 1:
                    {
                        // Signed ints use TwosComplement varints, so a negative value such as -1
                        // takes ten bytes on the wire rather than being zigzag-encoded.
                        state = reader.ReadInt32();
                        break;
                    }

                    case 2:
                    {
                        // Accepts both encodings of a repeated int: the length-delimited String
                        // wire type means a packed block of varints, and any other wire type means
                        // one value per field header.
                        if (reader.WireType != global::ProtoBuf.WireType.String)
                        {
                            // Remembers field 2 so the loop keeps pulling values while the
                            // following headers carry the same number.
                            int fieldNumber = reader.FieldNumber;
                            // TryReadFieldHeader consumes the next header only when it matches, so
                            // 10 05 10 07 10 09 adds 5, 7 and 9 in one pass; a different header is
                            // left for the outer loop.
                            do
                            {
                                // Values are appended and the list is not cleared here, so values
                                // from an earlier Read on the same instance stay ahead of the new
                                // ones.
                                this.target_list.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            // Packed form: 12 03 05 07 09 is field 2, length 3, then three
                            // one-byte varints giving 5, 7 and 9.
                            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // HasSubValue turns false once the bytes inside the sub-item's length
                            // are used up.
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                this.target_list.Add(reader.ReadInt32());
                            }
                            // Restores the outer message bounds so the header loop continues after
                            // the packed block.
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        }
                        break;
                    }

                    case 3:
                    {
                        // Same signed varint rule as state.
                        auto_cross = reader.ReadInt32();
                        break;
                    }

                    default:
                    {
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (null == extend) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, i);
                        break;
                     }
                 }
             }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer) {
            // state is omitted at zero, so a zero state cannot be told apart from a missing one.
            if (@state != (int)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(@state, writer); }
            // Always writes the unpacked form, one header per element, which the Read above
            // accepts; an empty list writes nothing.
            if (this.target_list != null) {
        foreach (int i in this.target_list) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(i, writer);
        }
      }

            // Written last, though Read accepts it anywhere.
            if (@auto_cross != (int)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(@auto_cross, writer); }
        }
      
  }
  
  /// <summary>
  /// Carries only a repeated list of TeamPlayer sub-messages in field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgTeamateUpdateResponse")]
  public class MsgTeamateUpdateResponse : global::ProtoBuf.Net.Msg
  {
    
    public XLua.LuaTable extend;
    
    [global::ProtoBuf.ProtoMember(1, Name=@"playerlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TeamPlayer> playerlist = new global::System.Collections.Generic.List<TeamPlayer>();
  
    public MsgTeamateUpdateResponse()
    {
      
    this.MsgId = (uint)3418135545;
    }
    
    public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Reset extension data; playerlist is handled by the Clear below.
            extend = null;
            while (true)
            {
                int i = reader.ReadFieldHeader();
                if (i <= 0)
                    break;
                switch (i)
                {

                    case 1:
                    {
                        // Remembers field 1 for the TryReadFieldHeader loop that gathers
                        // consecutive entries.
                        int fieldNumber = reader.FieldNumber;
                        // Cleared when a run of field 1 entries starts, so a reused instance does
                        // not keep old players. If field 1 entries were split by another field,
                        // each new run would clear the entries gathered before it.
                        playerlist.Clear();
                        // Each element is its own length-prefixed sub-item, so a fresh TeamPlayer
                        // is created and read within StartSubItem/EndSubItem bounds on every pass.
                        do
                        {
                            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::game_common.net_msg.TeamPlayer value = new global::game_common.net_msg.TeamPlayer();
                            value.Read(reader);
                            // Added to the list before EndSubItem, but the element is already
                            // fully read by then.
                            playerlist.Add(value);
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }

                    default:
                    {
                        // Unknown fields between runs go to Lua as in the other messages.
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (null == extend) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, i);
                        break;
                     }
                 }
             }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer) {
            // A null list is skipped rather than failing.
            if (this.playerlist != null) {
        foreach (global::game_common.net_msg.TeamPlayer i in this.playerlist) {
          // Each player gets its own field 1 header with the String wire type and a length prefix
          // from StartSubItem; an empty list produces an empty body.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken sizetoken_playerlist = global::ProtoBuf.ProtoWriter.StartSubItem(i, writer); i.Write(writer); global::ProtoBuf.ProtoWriter.EndSubItem(sizetoken_playerlist, writer);
        }
      }

        }
      
  }
  
  /// <summary>
  /// Same TeamPlayer list layout as the teammate update but in field 2, with a signed updatetype in
  /// field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgApplyListResponse")]
  public class MsgApplyListResponse : global::ProtoBuf.Net.Msg
  {
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"updatetype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int updatetype;
    
    [global::ProtoBuf.ProtoMember(2, Name=@"playerlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TeamPlayer> playerlist = new global::System.Collections.Generic.List<TeamPlayer>();
  
    public MsgApplyListResponse()
    {
      
    this.MsgId = (uint)855430980;
    }
    
    public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Only extend is reset; updatetype keeps its old value if absent.
            extend = null;
            while (true)
            {
                int i = reader.ReadFieldHeader();
                if (i <= 0)
                    break;
                switch (i)
                {

                    case 1:
                    {
                        // Signed varint; zero is never written, so a receiver sees zero either
                        // way.
                        updatetype = reader.ReadInt32();
                        break;
                    }

                    case 2:
                    {
                        int fieldNumber = reader.FieldNumber;
                        // Cleared at the start of each run of field 2 entries, with the same
                        // split-run effect as in the teammate update.
                        playerlist.Clear();
                        do
                        {
                            // Each TeamPlayer sits in its own length-bounded sub-item.
                            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::game_common.net_msg.TeamPlayer value = new global::game_common.net_msg.TeamPlayer();
                            value.Read(reader);
                            playerlist.Add(value);
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }

                    default:
                    {
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (null == extend) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, i);
                        break;
                     }
                 }
             }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer) {
            // updatetype is written before the list, though Read accepts either order.
            if (@updatetype != (int)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(@updatetype, writer); }
            if (this.playerlist != null) {
        foreach (global::game_common.net_msg.TeamPlayer i in this.playerlist) {
          // One String-typed field 2 header and length prefix per player; tag byte 12 for field 2.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken sizetoken_playerlist = global::ProtoBuf.ProtoWriter.StartSubItem(i, writer); i.Write(writer); global::ProtoBuf.ProtoWriter.EndSubItem(sizetoken_playerlist, writer);
        }
      }

        }
      
  }
  
  /// <summary>
  /// Signed teamid (1), string name (2) and signed playerid (3).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgInviteResponse")]
  public class MsgInviteResponse : global::ProtoBuf.Net.Msg
  {
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int teamid;
    /// <summary>
    /// Initialized to the empty string to match DefaultValue, so a message read without field 2 has
    /// name == "" rather than null on a fresh instance.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int playerid;
    public MsgInviteResponse()
    {
      
    this.MsgId = (uint)2863640438;
    }
    
    public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Reset extension data; teamid, name and playerid carry over if absent.
            extend = null;
            while (true)
            {
                int i = reader.ReadFieldHeader();
                if (i <= 0)
                    break;
                switch (i)
                {

                    case 1:
                    {
                        teamid = reader.ReadInt32();
                        break;
                    }

                    case 2:
                    {
                        // ReadString decodes a length-prefixed UTF-8 string into name.
                        name = reader.ReadString();
                        break;
                    }

                    case 3:
                    {
                        // Same signed varint rule as teamid.
                        playerid = reader.ReadInt32();
                        break;
                    }

                    default:
                    {
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (null == extend) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, i);
                        break;
                     }
                 }
             }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer) {
            // teamid of zero is omitted, like every default here.
            if (@teamid != (int)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(@teamid, writer); }
            // Skipped only when exactly the empty string; a two-character ASCII name writes tag
            // 12, length 02, then its two bytes.
            if ((@name != "")) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.ProtoWriter.WriteString(@name, writer); }
            if (@playerid != (int)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(@playerid, writer); }
        }
      
  }
  
  /// <summary>
  /// Signed teamcount (1) and a repeated TeamMatchInfo list (2); teamcount is carried separately
  /// and Read never compares it with teamlist.Count.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgTeamListResponse")]
  public class MsgTeamListResponse : global::ProtoBuf.Net.Msg
  {
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int teamcount;
    
    [global::ProtoBuf.ProtoMember(2, Name=@"teamlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TeamMatchInfo> teamlist = new global::System.Collections.Generic.List<TeamMatchInfo>();
  
    public MsgTeamListResponse()
    {
      
    this.MsgId = (uint)188715069;
    }
    
    public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Reset extension data; teamcount keeps its old value if absent.
            extend = null;
            while (true)
            {
                int i = reader.ReadFieldHeader();
                if (i <= 0)
                    break;
                switch (i)
                {

                    case 1:
                    {
                        // Read independently of the list, so the two need not agree.
                        teamcount = reader.ReadInt32();
                        break;
                    }

                    case 2:
                    {
                        int fieldNumber = reader.FieldNumber;
                        // Cleared when a run of field 2 entries starts; split runs clear earlier
                        // entries as in the other list messages.
                        teamlist.Clear();
                        do
                        {
                            // Each TeamMatchInfo is read within its own length-bounded sub-item.
                            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::game_common.net_msg.TeamMatchInfo value = new global::game_common.net_msg.TeamMatchInfo();
                            value.Read(reader);
                            teamlist.Add(value);
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }

                    default:
                    {
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (null == extend) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, i);
                        break;
                     }
                 }
             }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer) {
            // teamcount of zero is omitted even when teamlist has entries.
            if (@teamcount != (int)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(@teamcount, writer); }
            if (this.teamlist != null) {
        foreach (global::game_common.net_msg.TeamMatchInfo i in this.teamlist) {
          // One String-typed field 2 header and length prefix per TeamMatchInfo.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken sizetoken_teamlist = global::ProtoBuf.ProtoWriter.StartSubItem(i, writer); i.Write(writer); global::ProtoBuf.ProtoWriter.EndSubItem(sizetoken_teamlist, writer);
        }
      }

        }
      
  }
  
  /// <summary>
  /// Five signed ints, teamstate through auto_cross, in fields 1 to 5.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUpdateTeamState")]
  public class MsgUpdateTeamState : global::ProtoBuf.Net.Msg
  {
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int teamstate;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"targetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int targetid;
    /// <summary>
    /// minlevel and maxlevel are carried independently; nothing here checks that minlevel is at
    /// most maxlevel.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"minlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int minlevel;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxlevel;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"auto_cross", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int auto_cross;
    public MsgUpdateTeamState()
    {
      
    this.MsgId = (uint)65169550;
    }
    
    public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Only extend is reset, so any of the five ints absent from the payload keeps its
            // previous value.
            extend = null;
            while (true)
            {
                int i = reader.ReadFieldHeader();
                if (i <= 0)
                    break;
                switch (i)
                {

                    case 1:
                    {
                        // Signed varint; a negative value takes ten bytes on the wire.
                        teamstate = reader.ReadInt32();
                        break;
                    }

                    case 2:
                    {
                        targetid = reader.ReadInt32();
                        break;
                    }

                    case 3:
                    {
                        minlevel = reader.ReadInt32();
                        break;
                    }

                    case 4:
                    {
                        maxlevel = reader.ReadInt32();
                        break;
                    }

                    case 5:
                    {
                        auto_cross = reader.ReadInt32();
                        break;
                    }

                    default:
                    {
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (null == extend) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, i);
                        break;
                     }
                 }
             }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer) {
            // Each field is omitted at zero, so an all-zero state serializes to an empty body and
            // reads back the same on a fresh instance.
            if (@teamstate != (int)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(@teamstate, writer); }
            if (@targetid != (int)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(@targetid, writer); }
            if (@minlevel != (int)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(@minlevel, writer); }
            if (@maxlevel != (int)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(@maxlevel, writer); }
            if (@auto_cross != (int)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(@auto_cross, writer); }
        }
      
  }
  
  /// <summary>
  /// Two signed counts, teamnum (1) and playernum (2).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgMatchingInfoResponse")]
  public class MsgMatchingInfoResponse : global::ProtoBuf.Net.Msg
  {
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int teamnum;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playernum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int playernum;
    public MsgMatchingInfoResponse()
    {
      
    this.MsgId = (uint)815937060;
    }
    
    public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Reset extension data only.
            extend = null;
            while (true)
            {
                int i = reader.ReadFieldHeader();
                if (i <= 0)
                    break;
                switch (i)
                {

                    case 1:
                    {
                        // Signed varint, decoded with ReadInt32 to match WriteInt32.
                        teamnum = reader.ReadInt32();
                        break;
                    }

                    case 2:
                    {
                        playernum = reader.ReadInt32();
                        break;
                    }

                    default:
                    {
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (null == extend) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, i);
                        break;
                     }
                 }
             }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer) {
            // Zero counts are omitted, so a receiver reads them back as 0 on a fresh instance.
            if (@teamnum != (int)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(@teamnum, writer); }
            if (@playernum != (int)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(@playernum, writer); }
        }
      
  }
  
  /// <summary>
  /// Single string leadername in field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCallLeaveTeammateResponse")]
  public class MsgCallLeaveTeammateResponse : global::ProtoBuf.Net.Msg
  {
    
    public XLua.LuaTable extend;
    /// <summary>
    /// Starts as the empty string, matching DefaultValue.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"leadername", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string leadername = "";
    public MsgCallLeaveTeammateResponse()
    {
      
    this.MsgId = (uint)2787833688;
    }
    
    public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Reset extension data; leadername keeps its old value if absent.
            extend = null;
            while (true)
            {
                int i = reader.ReadFieldHeader();
                if (i <= 0)
                    break;
                switch (i)
                {

                    case 1:
                    {
                        // Length-prefixed UTF-8 string.
                        leadername = reader.ReadString();
                        break;
                    }

                    default:
                    {
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (null == extend) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, i);
                        break;
                     }
                 }
             }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer) {
            // Skipped when exactly empty, so an empty name never appears on the wire.
            if ((@leadername != "")) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.ProtoWriter.WriteString(@leadername, writer); }
        }
      
  }
  
  /// <summary>
  /// Signed teamid (1) and string leadername (2).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgNoticeJoinTeamResponse")]
  public class MsgNoticeJoinTeamResponse : global::ProtoBuf.Net.Msg
  {
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int teamid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"leadername", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string leadername = "";
    public MsgNoticeJoinTeamResponse()
    {
      
    this.MsgId = (uint)3876232646;
    }
    
    public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Reset extension data; teamid and leadername carry over if absent.
            extend = null;
            while (true)
            {
                int i = reader.ReadFieldHeader();
                if (i <= 0)
                    break;
                switch (i)
                {

                    case 1:
                    {
                        // Signed varint; a teamid of zero is never written.
                        teamid = reader.ReadInt32();
                        break;
                    }

                    case 2:
                    {
                        // Length-prefixed UTF-8 string.
                        leadername = reader.ReadString();
                        break;
                    }

                    default:
                    {
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (null == extend) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, i);
                        break;
                     }
                 }
             }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer) {
            // teamid goes first, but Read accepts the fields in either order.
            if (@teamid != (int)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(@teamid, writer); }
            // Empty leadername is omitted and reads back as "" on a fresh instance.
            if ((@leadername != "")) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.ProtoWriter.WriteString(@leadername, writer); }
        }
      
  }
  
}
